/*
 * Models three integer registers: an accumulator and counter masked into 0–255 and an unmasked
 * address, all loaded together from an Instruction by Execute. Increment and Decrement wrap the
 * counter, and ToString joins resource-string fragments with the register values through small
 * static casting helpers.
 */
using System.Text;

namespace Emulation
{
	internal class RegisterFile
	{
		private int accumulator;

		private int counter;

		private int address;

		internal int GetAccumulator()
		{
			return accumulator;
		}

		internal void SetAccumulator(int a)
		{
			// Keeps the low eight bits: 300 stores as 44, -1 as 255.
			accumulator = a & 255;
		}

		internal int GetCounter()
		{
			return counter;
		}

		internal void SetCounter(int a)
		{
			counter = a & 255;
		}

		internal void Execute(Instruction a)
		{
			SetCounter(a.SQaNpsow3r());
			SetAddress(GetOperandAddress(a));
			SetAccumulator(GetOperandValue(a));
		}

		public virtual void Increment(int a)
		{
			// Addition binds before &, so the sum wraps: 250 plus 10 stores 4.
			counter = counter + a & 255;
		}

		public virtual void Decrement(int a)
		{
			// Wraps likewise: 3 minus 5 stores 254.
			counter = counter - a & 255;
		}

		public virtual int GetAddress()
		{
			return address;
		}

		public virtual void SetAddress(AddressOperand a)
		{
			SetAddress(a.Address);
		}

		public virtual void SetAddress(int a)
		{
			// Unlike accumulator and counter, the address is not masked.
			address = a;
		}

		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(Resources2.ResourceStrings.GetString2(51852));
			stringBuilder.Append(Resources2.ResourceStrings.GetString2(51980));
			AppendNumber(stringBuilder, GetAccumulator());
			AppendText(stringBuilder, Resources2.ResourceStrings.GetString2(52004));
			AppendNumber(stringBuilder, GetCounter());
			stringBuilder.Append(Resources2.ResourceStrings.GetString2(52024));
			stringBuilder.Append(GetAddress());
			stringBuilder.Append(Resources2.ResourceStrings.GetString2(51154));
			return stringBuilder.ToString();
		}

		public RegisterFile()
		{
			Diagnostics2.Startup2.Log();
		}

		internal static int GetOperandAddress(object a)
		{
			return ((Instruction)a).kcHNCQKqeX();
		}

		internal static int GetOperandValue(object a)
		{
			return ((Instruction)a).NAFNDJmYnd();
		}

		/// <summary>
		/// Each helper casts its object arguments, so a wrong type throws InvalidCastException.
		/// </summary>
		internal static object AppendNumber(object a, int b)
		{
			return ((StringBuilder)a).Append(b);
		}

		internal static object AppendText(object a, object b)
		{
			return ((StringBuilder)a).Append((string)b);
		}
	}
}
