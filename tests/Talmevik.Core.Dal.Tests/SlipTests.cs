/*
 * Three small facts each pin one behaviour: the two e-prescribing flags on Patient staying
 * opposite, an appointment that runs past midnight into a new month, and the property name a
 * controller raises.
 */
using System;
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
            // Both directions are checked: setting the disable flag must clear the enable flag,
            // and setting the enable flag must clear the disable flag.
            var patient = new Patient { DisableePrescribing = true };
            Assert.False(patient.IsEPrescribingEnable);
            patient.IsEPrescribingEnable = true;
            Assert.False(patient.DisableePrescribing);
        }

        [Fact]
        public void SlotsAcrossAMonthsEndCountTheDayTheyCross()
        {
            // 23:00 on 31 March plus two hours ends at 01:00 on 1 April, so the slot crosses both
            // a day and a month boundary.
            var night = new DateTime(2033, 3, 31, 23, 0, 0);
            var app = new Appointment { StartTime = night, EndTime = night.AddHours(2) };
            // The inner slot runs from 23:15 to 23:45, which lies wholly inside 23:00 to 01:00.
            Assert.True(app.Contain(new Appointment { StartTime = night.AddMinutes(15), EndTime = night.AddMinutes(45) }));
            var detail = AppointmentScheduleDetail.CreateAppointmentScheduleDetail(Guid.NewGuid(), Guid.NewGuid(), night, night.AddHours(2), 4, 0, false, Guid.NewGuid(), DateTime.Now);
            // 120 is the two hours from 23:00 to 01:00 counted in minutes, so a duration that
            // ignored the day change would fail here.
            Assert.Equal(120, detail.Duration);
        }

        [Fact]
        public void PatientSurNameRaisesItsOwnName()
        {
            var controller = new WaitingRoomController();
            var raised = new List<string>();
            controller.PropertyChanged += (s, e) => raised.Add(e.PropertyName);
            controller.PatientSurName = "Smith";
            // The list must hold exactly one name, so a setter that raises a different name or an
            // extra one fails.
            Assert.Equal(new[] { "PatientSurName" }, raised);
        }
    }
}
