/*
 * Defines event data holding a BalloonLabel and an index, plus a button specification subclass
 * that adds a header location. ButtonLayout stores the location, raises a property-changed
 * notification when it changes, and hands it back to renderers.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using PaletteInterfaces;
using Ribbon.Events;


namespace Ribbon.Events 
{ 
	public class ButtonSpecEventArgs : EventArgs 
    {
            BalloonLabel buttonSpec;

            int buttonIndex;

            public BalloonLabel ButtonSpec {
            get
            {
                 return buttonSpec;
            }
            }

            public int GetButtonIndex()
            {
                 return buttonIndex;
            }

        }
    }
    
    namespace Ribbon.Layout3 { 
    

  public class ButtonLayout :ActionButton { 
    ButtonLocation location;
    #region Properties 
    /// <summary> 
    /// Indicates if this specification is the factory default.
    /// </summary> 
    [Browsable( false )] 
    public override bool IsDefault{
      get{
        // Both the base defaults and the PrimaryHeader location are required, so moving the button
        // alone makes it non-default.
        return base.IsDefault && 
               Location == ButtonLocation.PrimaryHeader;
       }
       } 


    /// <summary> 
    /// Defines header location for the button.
    /// </summary> 
    [RefreshProperties( RefreshProperties.All )] 
    [Category( "Visuals" )] 
    [DefaultValue( typeof( ButtonLocation ), "PrimaryHeader" )]
    [Localizable( true )] 
    [Description( "Defines header location for the button." )]
    public ButtonLocation Location
    { 
      get{
          return location;
        }
      set{
          // Reassigning the same location raises no change notification.
          if (location != value)
          { 
            location = value;
            OnButtonSpecPropertyChanged(
                Resources2.ResourceStrings.GetString2(69016));
          } 
      } 
    } 
    #endregion 

    #region Methods 
    public void ResetLocation()
    { 
        // Going through the property raises the notification unless the location was already
        // PrimaryHeader.
        Location = ButtonLocation.PrimaryHeader;
    }


    public void CopyFrom(ButtonLayout a )
        { 
        // Setting via the property means a differing location raises its notification before the
        // remaining copy step runs.
        Location = a.Location;

        PNgrH6ncuXQ(a);
    } 


        public override ButtonLocation GetLocation(
            BaseRenderer args)
        {
            // The renderer argument is ignored; the stored location is returned unchanged.
            return Location;
        }
        #endregion
    } 



        }
