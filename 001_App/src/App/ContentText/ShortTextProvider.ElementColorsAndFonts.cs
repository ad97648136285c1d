/*
 * Supplies a palette's colours and fonts. Three colour methods map an element and a render state
 * to a colour. They draw on the gradientColors, colorTable and egRrCMEYN4G arrays, and lighten
 * some results with ControlPaint. Changing the font family name disposes and rebuilds the whole
 * font set, then raises a palette-changed event. The colour table wrapper is built lazily and
 * cached. A user preference change drops that cache and rebuilds the fonts before the base handler
 * runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using Ui.Layout.Extras;

namespace App.ContentText
{
    public partial class ShortTextProvider : Rendering4.ColorTableBase
    {
        /// <summary>
        /// The context check runs before the element switch, so when it passes, every element
        /// returns Color.Empty. Button colours here are lightened: Disabled takes LightLight of
        /// colorTable[5], and the other states take Light of their entry.
        /// </summary>
        public override Color GetElementColor3(ElementColors.ColorElement element, Styling4.RenderContext context)
        {
            if (Utilities.ContextChecks.fFRIPu7DcVj(context))
            {
                return Color.Empty;
            }

            // Primary reads gradientColors[3] and Secondary reads gradientColors[0], so that array
            // needs at least four entries.
            switch (element)
            {
                case ElementColors.ColorElement.Primary:
                    return gradientColors[3];
                case ElementColors.ColorElement.Secondary:
                    return gradientColors[0];
                case ElementColors.ColorElement.Button:
                    // Only these four states are handled; any other state, such as
                    // NormalDefaultOverride, throws ArgumentOutOfRangeException with a resource
                    // message.
                    switch (context)
                    {
                        case Styling4.RenderContext.Disabled:
                            return ControlPaint.LightLight(colorTable[5]);
                        case Styling4.RenderContext.Normal:
                            return ControlPaint.Light(colorTable[5]);
                        case Styling4.RenderContext.Tracking:
                            return ControlPaint.Light(egRrCMEYN4G[2]);
                        case Styling4.RenderContext.Pressed:
                            return ControlPaint.Light(egRrCMEYN4G[4]);
                        default:
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }
                // Elements other than Primary, Secondary and Button get a fixed Color.Red instead
                // of an exception.
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// Unlike GetElementColor3, the context check is made per element. Apart from Disabled,
        /// Button colours come from the tables without lightening, and NormalDefaultOverride is
        /// accepted as a state.
        /// </summary>
        public override Color GetElementColor4(ElementColors.ColorElement element, Styling4.RenderContext context)
        {
            switch (element)
            {
                case ElementColors.ColorElement.Primary:
                    if (Utilities.ContextChecks.fFRIPu7DcVj(context))
                    {
                        return Color.Empty;
                    }
                    return gradientColors[3];
                case ElementColors.ColorElement.Secondary:
                    if (Utilities.ContextChecks.fFRIPu7DcVj(context))
                    {
                        return Color.Empty;
                    }
                    return gradientColors[0];
                case ElementColors.ColorElement.Button:
                    // Button uses a different check that is also given NormalDefaultOverride; when
                    // it returns true the result is Color.Empty, and otherwise that state is
                    // coloured below like Tracking.
                    if (Utilities.ContextChecks.IrsIPY445A5(context, Styling4.RenderContext.NormalDefaultOverride))
                    {
                        return Color.Empty;
                    }
                    switch (context)
                    {
                        case Styling4.RenderContext.Disabled:
                            return ControlPaint.LightLight(colorTable[5]);
                        case Styling4.RenderContext.Normal:
                            return colorTable[5];
                        case Styling4.RenderContext.Tracking:
                        // NormalDefaultOverride falls through to Tracking, so both return
                        // egRrCMEYN4G[2].
                        case Styling4.RenderContext.NormalDefaultOverride:
                            return egRrCMEYN4G[2];
                        case Styling4.RenderContext.Pressed:
                            return egRrCMEYN4G[4];
                        default:
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// Same structure as GetElementColor4, but Button picks the next entries. Normal gives
        /// colorTable[6], Tracking and NormalDefaultOverride give egRrCMEYN4G[3], and Pressed gives
        /// egRrCMEYN4G[5]. Disabled stays LightLight of colorTable[5] in all three methods.
        /// </summary>
        public override Color GetElementColor5(ElementColors.ColorElement element, Styling4.RenderContext context)
        {
            switch (element)
            {
                case ElementColors.ColorElement.Primary:
                    if (Utilities.ContextChecks.fFRIPu7DcVj(context))
                    {
                        return Color.Empty;
                    }
                    return gradientColors[3];
                case ElementColors.ColorElement.Secondary:
                    if (Utilities.ContextChecks.fFRIPu7DcVj(context))
                    {
                        return Color.Empty;
                    }
                    return gradientColors[0];
                case ElementColors.ColorElement.Button:
                    if (Utilities.ContextChecks.IrsIPY445A5(context, Styling4.RenderContext.NormalDefaultOverride))
                    {
                        return Color.Empty;
                    }
                    switch (context)
                    {
                        case Styling4.RenderContext.Disabled:
                            return ControlPaint.LightLight(colorTable[5]);
                        case Styling4.RenderContext.Normal:
                            return colorTable[6];
                        case Styling4.RenderContext.Tracking:
                        case Styling4.RenderContext.NormalDefaultOverride:
                            return egRrCMEYN4G[3];
                        case Styling4.RenderContext.Pressed:
                            return egRrCMEYN4G[5];
                        default:
                            throw new ArgumentOutOfRangeException(Resources2.ResourceStrings.GetString2(252812));
                    }
                default:
                    return Color.Red;
            }
        }

        /// <summary>
        /// A null or empty stored name returns a resource string instead, so callers never get an
        /// empty family name from here.
        /// </summary>
        public virtual string GetFontFamilyName()
        {
            if (string.IsNullOrEmpty(fontFamilyName))
            {
                return Resources2.ResourceStrings.GetString2(92890);
            }
            return fontFamilyName;
        }

        /// <summary>
        /// Null and empty count as the same value, so setting "" while the field is null changes
        /// nothing: no font rebuild and no event. Non-empty names are compared case-sensitively and
        /// ordinally, so "Arial" and "arial" count as a change.
        /// </summary>
        public virtual void SetFontFamilyName(string value)
        {
            bool changed;
            if (string.IsNullOrEmpty(value))
            {
                changed = !string.IsNullOrEmpty(fontFamilyName);
            }
            else
            {
                changed = !string.Equals(value, fontFamilyName);
            }

            if (!changed)
            {
                return;
            }

            // The field is assigned before DefineFonts, so anything the rebuild reads from this
            // instance already sees the new value. The event is raised only after the new fonts
            // exist.
            fontFamilyName = value;
            DefineFonts();
            RaisePaletteChanged(this, new ExtendedBoundsEventArgs(true, false));
        }

        /// <summary>
        /// Each existing font is disposed before it is replaced, and the null checks cover the
        /// first call, when the fields are unset. Any Font reference handed out earlier is disposed
        /// by this call, so holders must fetch the font again afterwards.
        /// </summary>
        protected override void DefineFonts()
        {
            if (captionBoldFont != null)
            {
                captionBoldFont.Dispose();
            }
            if (uwarCiQbUbO != null)
            {
                uwarCiQbUbO.Dispose();
            }
            if (headerFont != null)
            {
                headerFont.Dispose();
            }
            if (primaryFont != null)
            {
                primaryFont.Dispose();
            }
            if (regularFont != null)
            {
                regularFont.Dispose();
            }
            if (baseFont != null)
            {
                baseFont.Dispose();
            }
            if (baseBoldFont != null)
            {
                baseBoldFont.Dispose();
            }
            if (codeFont != null)
            {
                codeFont.Dispose();
            }
            if (italicFont != null)
            {
                italicFont.Dispose();
            }
            if (boldFont2 != null)
            {
                boldFont2.Dispose();
            }
            if (toolBaseFont != null)
            {
                toolBaseFont.Dispose();
            }
            if (toolBoldFont != null)
            {
                toolBoldFont.Dispose();
            }
            if (numberFont != null)
            {
                numberFont.Dispose();
            }
            if (captionFont != null)
            {
                captionFont.Dispose();
            }
            if (compactFont != null)
            {
                compactFont.Dispose();
            }
            if (boldFont != null)
            {
                boldFont.Dispose();
            }

            // Every size here derives from one base size; a base of 9 gives captionBoldFont 13.5pt
            // bold, primaryFont 10.5pt and codeFont 12pt bold. headerFont instead follows the
            // system caption font size.
            float size = GetBaseFontSize(this);
            string family = (string)FontFamilyOf(this);

            captionBoldFont = new Font(family, size + 4.5f, FontStyle.Bold);
            uwarCiQbUbO = new Font(family, size, FontStyle.Regular);
            headerFont = new Font(family, SizeInPointsOf(SystemFonts.CaptionFont), FontStyle.Regular);
            primaryFont = new Font(family, size + 1.5f, FontStyle.Regular);
            regularFont = new Font(family, size, FontStyle.Regular);
            baseFont = new Font(family, size, FontStyle.Regular);
            // Font(Font, FontStyle) takes the family and size of its prototype, so baseBoldFont,
            // italicFont and toolBoldFont match their regular counterparts. Each prototype must
            // therefore be created before its derived font.
            baseBoldFont = new Font(baseFont, FontStyle.Bold);
            codeFont = new Font(family, size + 3f, FontStyle.Bold);
            boldFont2 = new Font(family, size, FontStyle.Regular);
            italicFont = new Font(boldFont2, FontStyle.Bold);
            toolBaseFont = new Font(family, size, FontStyle.Regular);
            toolBoldFont = new Font(toolBaseFont, FontStyle.Bold);
            numberFont = new Font(family, size, FontStyle.Regular);
            boldFont = new Font(family, size, FontStyle.Bold);
            captionFont = new Font(family, size, FontStyle.Regular);
            compactFont = new Font(family, size, FontStyle.Bold);
        }

        /// <summary>
        /// Built on first read and then reused until OnUserPreferenceChanged sets the field back to
        /// null.
        /// </summary>
        public override PaletteColorTables.ColorTableBase ColorTable
        {
            get
            {
                if (cachedColorTable == null)
                {
                    cachedColorTable = new CachedColorTables.CachedColorTable(colorTable, Chrome.BackDrawMode.Enabled, this);
                }
                return cachedColorTable;
            }
        }

        /// <summary>
        /// Nulling the cache makes the next ColorTable read build a fresh wrapper. The fonts are
        /// rebuilt before the base handler, so anything it does runs with the new fonts in place.
        /// </summary>
        protected override void OnUserPreferenceChanged(object sender, UserPreferenceChangedEventArgs e)
        {
            cachedColorTable = null;
            RebuildFonts(this);
            base.OnUserPreferenceChanged(sender, e);
        }
    }
}
