using System;
using System.Windows.Forms;
using MPlayer.FileAssociation;
using Xunit;

namespace App.Tests.Shell
{
    public class AssociationTests
    {
        [Fact]
        public void SuffixIsRegisteredOnlyWhenItPointsAtThisProgram()
        {
            string suffix = "." + Resources2.ResourceStrings.GetString2(53198).TrimStart('.') + Guid.NewGuid().ToString("N").Substring(0, 6);
            var association = new FileAssociation(suffix);
            var info = new FileAssociationInfo(suffix);
            try
            {
                Assert.False(association.IsRegistered());

                info.Create("OtherProgram" + suffix);
                Assert.False(association.IsRegistered());

                info.Create(association.ProgId);
                Assert.True(association.IsRegistered());
            }
            finally
            {
                info.Delete();
            }
            Assert.False(new FileAssociation(suffix).IsRegistered());
        }

        [Fact]
        public void TimedConfirmationAnswersWithItsDefaultWhenTimeRunsOut()
        {
            // The shutdown-after-downloads confirmation: OK/Cancel, Cancel by default, 60 s in the program.
            var dialog = new DialogService
            {
                SMu1ZWcmykC = "",
                Timeout = 1,
                tGV15j4PS6x = MessageBoxButtons.OKCancel,
                HdR1Z8jg1J1 = MessageBoxDefaultButton.Button2,
            };
            DialogResult result = dialog.X9P1mmrVoSl(null);

            Assert.Equal(DialogResult.Cancel, result);
            Assert.True(dialog.QwU1ZmtrQVg);
        }
    }
}
