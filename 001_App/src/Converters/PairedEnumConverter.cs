namespace Converters
{
    using System;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>
    /// Converts between the values of an enum and their display texts through a table of pairs that each
    /// derived converter supplies. A value or text the table does not hold is left to the base converter.
    /// </summary>
    public abstract class PairedEnumConverter : TypeConverter
    {
        /// <summary>
        /// One entry of the table: a value and its display text.
        /// </summary>
        public class IsnhiMAIdiRDGababIf
        {
            private readonly object value;
            private readonly string text;

            public IsnhiMAIdiRDGababIf(object value, string text)
            {
                this.value = value;
                this.text = text;
            }

            public object Value
            {
                get { return value; }
            }

            public string Text
            {
                get { return text; }
            }
        }

        protected static readonly IsnhiMAIdiRDGababIf[] EWNN79q6LRY = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] PPEN7e3BAj1 = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] DQvN7O2VCJ0 = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] QDaN7Jo6xNY = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] XcUN7mgU2Ki = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] hluN7pU7CHH = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] osGN7HxdWfs = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] znMtVwLr32Q = new IsnhiMAIdiRDGababIf[0];
        protected static readonly IsnhiMAIdiRDGababIf[] uM7tV09sLLb = new IsnhiMAIdiRDGababIf[0];

        protected abstract IsnhiMAIdiRDGababIf[] Pairs { get; }

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                foreach (IsnhiMAIdiRDGababIf pair in Pairs)
                {
                    if (pair.Text == text)
                        return pair.Value;
                }
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null)
            {
                foreach (IsnhiMAIdiRDGababIf pair in Pairs)
                {
                    if (Equals(pair.Value, value))
                        return pair.Text;
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
