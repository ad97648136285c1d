using System;
using MPlayer.FileAssociation;
using System.Windows.Forms;

namespace MPlayer.FileAssociation {
  public class FAInfo : FileAssociationInfo {
    private readonly string extension;
    /// <summary>
    /// Gets or sets the new association state.
    /// </summary>
    /// <value><c>true</c> if it is a new association or an already exsiting association that shall be checked at the beginning of the run; otherwise, <c>false</c>.</value>
    public bool newAssociationState;
    private bool currentAssociationState;
    private bool gotCurrentState;
    /// <summary>
    /// Gets the current association state.
    /// </summary>
    /// <value>the current association state.</value>
    public bool CurrentAssociationState {
      get {
        if (!this.gotCurrentState) {
          this.currentAssociationState = (this.Exists) && (this.ProgID == Base64Text.pm("QgBpAG4AVAB1AGIAZQA=") + this.extension);
          this.gotCurrentState = true;
        }
        return this.currentAssociationState;
      }
    }

    /// <summary>
    /// Gets or sets the new association state.
    /// </summary>
    /// <value><c>true</c> if it is a new association or an already exsiting association that shall be checked at the beginning of the run; otherwise, <c>false</c>.</value>
    public bool NewAssociationState { get => newAssociationState; set => newAssociationState = value; }

    /// <summary>
    /// Gets a <see cref="string"/> that represents the current <see cref="Object"/>.
    /// </summary>
    /// <returns>A <see cref="string"/> that represents the current <see cref="Object"/>.</returns>
    public override string ToString() => string.Format(Base64Text.pm("ewAwAH0ACQB7ADEAfQA="), extension.ToUpper(), Exists && PerceivedType != PerceivedTypes.Undefined ? Base64Text.pm("IAA=") + PerceivedType : "");
  }
}
