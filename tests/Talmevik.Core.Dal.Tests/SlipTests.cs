using System.Collections.Generic;
using Talmevik.Core.Dal;
using Talmevik.Core.Dal.Controllers;
using Xunit;

namespace Talmevik.Core.Dal.Tests
{
    // Plain slips that gave wrong results; each case failed before its mend.
    public class SlipTests
    {
        [Fact]
        public void EPrescribingEnabledIsTheNegationOfDisabled()
        {
            var patient = new Patient { DisableePrescribing = true };
            Assert.False(patient.IsEPrescribingEnable);
            patient.IsEPrescribingEnable = true;
            Assert.False(patient.DisableePrescribing);
        }

        [Fact]
        public void PatientSurNameRaisesItsOwnName()
        {
            var controller = new WaitingRoomController();
            var raised = new List<string>();
            controller.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            controller.PatientSurName = "Smith";
            Assert.Equal(new[] { "PatientSurName" }, raised);
        }
    }
}
