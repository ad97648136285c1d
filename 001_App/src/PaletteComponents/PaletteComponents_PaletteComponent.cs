/*
 * Declares two dictionary types nested in PaletteComponent and a flat set of static helpers that
 * take untyped object arguments, cast them to a concrete palette or style type, and then read one
 * member, attach or detach an event handler, or pass a value to a setter. Because every helper
 * takes and returns object, callers can reach these members without naming the types. The helpers
 * keep no state, so they can be called in any order. A non-null argument of the wrong type throws
 * InvalidCastException at the cast.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Collections.Generic;
using BHAqBjFa2nwHgwPYiTt;
using PaletteInterfaces;
using GridAppearance;
using ItemAppearance;
using BackgroundOverrides;
using PartialAppearanceStyles;
using r7s9yy0sR8dmLHJQflk;
using PaletteColorTables;
using Shell.Framing;
using Styles.Grid;
using Styles.GridAlt;
using ToolStripAppearance;
using Ui.Layout;

namespace PaletteComponents
{
    public partial class PaletteComponent : Component, BaseRenderer
    {
        /// <summary>
        /// Maps images to strings; it adds nothing to Dictionary except a constructor hook and two
        /// constant predicates.
        /// </summary>
        private class ImageKeyedDictionary : Dictionary<Image, string>
        {
            /// <summary>
            /// Starts empty; the only extra work is the logging call made through
            /// InitializeEntries.
            /// </summary>
            public ImageKeyedDictionary()
            {
                InitializeEntries();
            }

            /// <summary>
            /// Static, so it runs through Diagnostics2.Startup2.Log without touching any instance.
            /// </summary>
            internal static void InitializeEntries()
            {
                Diagnostics2.Startup2.Log();
            }

            /// <summary>
            /// Always true, whatever the dictionary holds, including when it is empty.
            /// </summary>
            internal static bool ShouldPersistEntries()
            {
                return true;
            }

            /// <summary>
            /// Always false; this is the fixed opposite of ShouldPersistEntries.
            /// </summary>
            internal static bool ShouldNotPersistEntries()
            {
                return false;
            }
        }

        private partial class NameKeyedImageDictionary : Dictionary<string, Image>
        {
            /// <summary>
            /// Maps names to images, the reverse direction of ImageKeyedDictionary.
            /// </summary>
            public NameKeyedImageDictionary()
            {
                Diagnostics2.Startup2.Log();
                // Runs after the logging call and receives the new, still empty instance.
                g24t2WI8yF7SOIilVGDt(this);
            }

            /// <summary>
            /// Always true, whatever the contents.
            /// </summary>
            internal static bool ShouldPersistImages()
            {
                return true;
            }

            /// <summary>
            /// Always false, the fixed opposite of ShouldPersistImages.
            /// </summary>
            internal static bool ShouldNotPersistImages()
            {
                return false;
            }
        }

        /// <summary>
        /// Casts the scheme and the color table, then passes the table to SetRenderer; the helper
        /// returns nothing.
        /// </summary>
        internal static void ApplyPendingChange(object A_0, object A_1)
        {
            ((ToolStripColorScheme)A_0).SetRenderer((ColorTableBase)A_1);
        }

        /// <summary>
        /// Detaches the handler from BasePaletteChanged through the BaseRenderer interface, so it
        /// works for any implementer and not only for PaletteComponent.
        /// </summary>
        internal static void RemoveBasePaletteChangedHandler(object A_0, object A_1)
        {
            ((BaseRenderer)A_0).BasePaletteChanged -= (EventHandler)A_1;
        }

        /// <summary>
        /// Attaches the handler to BaseRendererChanged, a different event from the one the detach
        /// helper above works on.
        /// </summary>
        internal static void AddBaseRendererChangedHandler(object A_0, object A_1)
        {
            ((BaseRenderer)A_0).BaseRendererChanged += (EventHandler)A_1;
        }

        /// <summary>
        /// Returns the result of GetActive on the event arguments; the method name says "enabled"
        /// but the value is the active flag.
        /// </summary>
        internal static bool IsEnabledState(object A_0)
        {
            return ((BoundsEventArgs)A_0).GetActive();
        }

        /// <summary>
        /// This and the next three getters each read one appearance from an AppearanceSet:
        /// selected, pressed, disabled and hot-tracking, in that order.
        /// </summary>
        internal static object GetItemKey(object A_0)
        {
            return ((AppearanceSet)A_0).SelectedAppearance;
        }

        internal static object GetItemOffset(object A_0)
        {
            return ((AppearanceSet)A_0).PressedAppearance;
        }

        internal static object GetItemScale(object A_0)
        {
            return ((AppearanceSet)A_0).DisabledAppearance;
        }

        internal static object GetItemState(object A_0)
        {
            return ((AppearanceSet)A_0).HotTrackingAppearance;
        }

        /// <summary>
        /// These three getters read members of a CellStyle and return them as object.
        /// </summary>
        internal static object GetBackLink(object A_0)
        {
            return ((CellStyle)A_0).Back;
        }

        internal static object GetReorderedLink(object A_0)
        {
            return ((CellStyle)A_0).ReOrfqFUGuM;
        }

        internal static object GetContentElement(object A_0)
        {
            return ((CellStyle)A_0).Content;
        }

        /// <summary>
        /// Returns the header-row style of a DataCellStyleSet; the two getters after it return its
        /// data-cell and header-column styles.
        /// </summary>
        internal static object GetBaseSize(object A_0)
        {
            return ((DataCellStyleSet)A_0).HeaderRowStyle;
        }

        internal static object GetAdjustedSize(object A_0)
        {
            return ((DataCellStyleSet)A_0).DataCellStyle;
        }

        internal static object GetRootValue(object A_0)
        {
            return ((DataCellStyleSet)A_0).HeaderColumnStyle;
        }

        /// <summary>
        /// Returns the header-row and header-column styles of a HeaderCellStyleSet.
        /// </summary>
        internal static object GetBaseSizeHint(object A_0)
        {
            return ((HeaderCellStyleSet)A_0).HeaderRowStyle;
        }

        internal static object GetBaseRootValue(object A_0)
        {
            return ((HeaderCellStyleSet)A_0).HeaderColumnStyle;
        }

        /// <summary>
        /// These five getters each return one override group from an ItemAppearance2: standard
        /// text, highlight, split, image and shortcut.
        /// </summary>
        internal static object GetEnabledFlag(object A_0)
        {
            return ((ItemAppearance2)A_0).StandardTextOverrides;
        }

        internal static object GetSpacing(object A_0)
        {
            return ((ItemAppearance2)A_0).HighlightOverrides;
        }

        internal static object GetRowCount(object A_0)
        {
            return ((ItemAppearance2)A_0).SplitOverrides;
        }

        internal static object GetForeColor2(object A_0)
        {
            return ((ItemAppearance2)A_0).ImageOverrides;
        }

        internal static object GetVisibleFlag(object A_0)
        {
            return ((ItemAppearance2)A_0).ShortcutOverrides;
        }

        /// <summary>
        /// These getters read single members of the per-control palette info types and return them
        /// unchanged.
        /// </summary>
        internal static object GetHostFlag(object A_0)
        {
            return ((BackHolder)A_0).qNHWpMMao2L;
        }

        internal static object GetOwnerHandle(object A_0)
        {
            return ((ImagePaletteInfo)A_0).o8jr5chJPi9;
        }

        internal static object GetNodeLabel(object A_0)
        {
            return ((TabPaletteInfo)A_0).a89Ix90BYZq;
        }

        internal static object GetNodeTitle(object A_0)
        {
            return ((TabPaletteInfo)A_0).NGEIxdMp0LU;
        }

        internal static object GetStatusText(object A_0)
        {
            return ((StatusPaletteInfo)A_0).PNMIDIDtKIk;
        }

        /// <summary>
        /// These three getters return the content, border and back parts of a StyledBorder.
        /// </summary>
        internal static object GetCaptionContent(object A_0)
        {
            return ((StyledBorder)A_0).Content;
        }

        internal static object GetIconKey(object A_0)
        {
            return ((StyledBorder)A_0).Border;
        }

        internal static object GetBackColor(object A_0)
        {
            return ((StyledBorder)A_0).Back;
        }

        internal static object GetDisplayValue(object A_0)
        {
            return ((BorderPaletteInfo)A_0).UtireycXK6J;
        }

        /// <summary>
        /// Returns the partial split overrides; the next getter returns the partial highlight
        /// overrides of the same PartialItemAppearance.
        /// </summary>
        internal static object GetFontSet(object A_0)
        {
            return ((PartialItemAppearance)A_0).PartialSplitOverrides;
        }

        internal static object GetImageIndex(object A_0)
        {
            return ((PartialItemAppearance)A_0).PartialHighlightOverrides;
        }

        /// <summary>
        /// These four getters each read one member of a ShadowSpec.
        /// </summary>
        internal static object GetTabIndex(object A_0)
        {
            return ((ShadowSpec)A_0).ifNrphDeVMN;
        }

        internal static object GetBorderStyle(object A_0)
        {
            return ((ShadowSpec)A_0).rr7rpD1tYZY;
        }

        internal static object GetTextValue(object A_0)
        {
            return ((ShadowSpec)A_0).KoErp2o1rLG;
        }

        internal static object GetPaddingValue2(object A_0)
        {
            return ((ShadowSpec)A_0).r6lrpM0mTVW;
        }
    }
}
