/*
 * Holds a decoder's mutable values (phase, length, offset, a final flag, a count and a Channel
 * code table) behind paired getter and setter methods. Each setter stores its argument as given
 * and each getter returns the last stored value, with no validation or side effects.
 */
using Buffers;

namespace App.Compression
{
    class DecoderState
    {
        /// <summary>
        /// Every field starts at its type's default (zero, false, or a null Channel) until its
        /// setter is called.
        /// </summary>
        private int phase;
        private int length;
        private int offset;
        private bool isFinal;
        private int count;
        private Channel codeTable;

        internal int GetPhase()
        {
            return phase;
        }

        internal void SetPhase(int value)
        {
            phase = value;
        }

        internal int GetLength()
        {
            return length;
        }

        internal void SetLength(int value)
        {
            length = value;
        }

        internal int GetOffset()
        {
            return offset;
        }

        internal void SetOffset(int value)
        {
            offset = value;
        }

        internal bool GetIsFinal()
        {
            return isFinal;
        }

        internal void SetIsFinal(bool value)
        {
            isFinal = value;
        }

        internal int GetCount()
        {
            return count;
        }

        internal void SetCount(int value)
        {
            count = value;
        }

        internal Channel GetCodeTable()
        {
            return codeTable;
        }

        internal void SetCodeTable(Channel value)
        {
            codeTable = value;
        }
    }
}
