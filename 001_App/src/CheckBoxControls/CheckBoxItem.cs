/*
 * Wraps a check-box button together with its command definition, names and help presenter as a
 * layout element. Clicking the button copies its Checked state into the command definition and
 * then invokes the callback returned by m_middle.W3Ztv09YnGJ. Dirty checks, validation and
 * applying an item are all forwarded to m_middle, so that object holds the item's editing state.
 */
using System;
using System.ComponentModel;

namespace CheckBoxControls {
	class CheckBoxItem : I2PIXszEYPmhXn5AZXb.IArrangedElement {
		J8IXSnVMfj4eGJW6soN.NZ7xicVwEQ4Tj5vI3xC m_middle;
		S8Hvi2oTRHD3imUJxfv.ejDWvloj5qu3RrNlhga m_button;
		hTwsQd2VJlFm1PZS3X9.HVfydX2BPqRZTDhTAoo m_names;
		Rd0ojDz6phLKNNEZXNp.RgR5QCzVBbmtccJI5B9 m_helpInfo;
		NApk75GCqOUKigxlqT6K.p0Yu9LGC9Ch1BM8pUNkB m_commandDefinition;
		global::Ui.Layout.OrientedPanel m_panel;
		global::Layout.Controls.DockLayoutPanel m_mainDockPanel;
		global::Layout.Controls.DockLayoutPanel m_extraDockPanel;
		bool m_show;
		public override string ToString() {
			return "ButtonWithToolTip " + zmKiCKPjLcw;
		}
		protected override void Dispose(bool disposing) {
			// The click handler is detached before base disposal so the button's event no longer
			// refers back to this item.
			m_button.rdVigpQwHJF -= m_button_Click;
			base.Dispose(disposing);
		}
		public bool IsReady() {
			return m_show;
		}
		public NApk75GCqOUKigxlqT6K.p0Yu9LGC9Ch1BM8pUNkB GetCommandDefinition() {
			return m_commandDefinition;
		}
		public Rd0ojDz6phLKNNEZXNp.RgR5QCzVBbmtccJI5B9 Presenter() {
			return m_helpInfo;
		}
		public string ShortText() {
			return m_names.GetShortText();
		}
		public S8Hvi2oTRHD3imUJxfv.ejDWvloj5qu3RrNlhga CheckBox() {
			return m_button;
		}
		public bool IsDirty() {
			return m_middle.st9tvR6reDe();
		}
		public void OnValidating(System.ComponentModel.CancelEventArgs a) {
			m_middle.LeItZQkiDMX(a);
		}
		public void ApplyItem(XY12YPA1yJCJQ47HBX4.oTSVWeAWOl1JlcyU78J a) {
			m_middle.nBEtvx2Svji(a);
		}
		public override void Layout(E33jGXGGRr3jZRlJHEuZ.ILayoutContext a) {
			if (a == null) {
				throw new ArgumentNullException();
			}
			// The rectangle from the context becomes this item's bounds before the base layout
			// runs.
			ClientRectangle = a.sAyUgYJ9ECT();
			base.Layout(a);
		}
		private void m_button_Click(object sender, EventArgs e) {
			// The command definition is updated before the callback fires, so any handler of that
			// callback already sees the new check state.
			m_commandDefinition.CheckState = m_button.Checked;
			m_middle.W3Ztv09YnGJ().Invoke(this, new f6rb3wLplMvncwqYgZ5.aFs6raLxrT4gwFDlO3n(false));
		}
		private void CheckBoxItem_CommandDefinitionChanged(object sender, EventArgs e) {
			m_button.IK4i1v0eTPI();
		}
	}
}
