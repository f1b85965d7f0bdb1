/*
 * Abstract Entity Framework entity that holds a recurrence rule and turns an appointment template
 * into a list of appointments. GenerateApps reads the AppTemplate set by the caller and picks a
 * generation mode: by a count of occurrences when NumOfOccrrence has a value, otherwise up to
 * ToDate. The base generation methods return empty lists, so the appointments come from the three
 * subclasses named in the KnownType attributes, which also let data-contract serialization accept
 * them. Subclasses build each appointment with NewFromTemplate, which clones the template, sets
 * its times and stamps it with this recurrence's GUID.
 */
namespace Talmevik.Core.Dal
{
    using System;
    using System.Collections.Generic;
    using System.Data.Entity.Core.Objects.DataClasses;
    using System.Runtime.Serialization;
    using AppointmentCore;

    /// <summary>
    /// No Metadata Documentation available.
    /// </summary>
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="Recurrence")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    [KnownTypeAttribute(typeof(global::Talmevik.Core.Dal.MonthlyRecurrence))]
    [KnownTypeAttribute(typeof(global::Talmevik.Core.Dal.DailyRecurrence))]
    [KnownTypeAttribute(typeof(global::Talmevik.Core.Dal.WeeklyRecurrence))]
    public abstract class Recurrence : EntityObject, IRecurrence
    {
        
        #region Primitive Properties
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public byte RecurrenceEvery
        {
            get
            {
                return _RecurrenceEvery;
            }
            set
            {
                this.ReportPropertyChanging("RecurrenceEvery");
                _RecurrenceEvery = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("RecurrenceEvery");
            }
        }
        /// <summary>
        /// The interval starts at 1 rather than 0; as a byte it ranges from 0 to 255 and widens to
        /// int when passed to the generation methods.
        /// </summary>
        private byte _RecurrenceEvery = 1;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<int> NumOfOccrrence
        {
            get
            {
                return _NumOfOccrrence;
            }
            set
            {
                // When this holds a value, GenerateApps generates by count and ToDate is not read.
                this.ReportPropertyChanging("NumOfOccrrence");
                _NumOfOccrrence = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("NumOfOccrrence");
            }
        }
        private Nullable<int> _NumOfOccrrence;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.DateTime FromDate
        {
            get
            {
                return _FromDate;
            }
            set
            {
                this.ReportPropertyChanging("FromDate");
                _FromDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("FromDate");
            }
        }
        private global::System.DateTime _FromDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> ToDate
        {
            get
            {
                return _ToDate;
            }
            set
            {
                this.ReportPropertyChanging("ToDate");
                _ToDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("ToDate");
            }
        }
        private Nullable<global::System.DateTime> _ToDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=true, IsNullable=false)]
        [DataMemberAttribute()]
        public global::System.Guid RecurrenceGUID
        {
            get
            {
                return _RecurrenceGUID;
            }
            set
            {
                // As with the other entity key, equal values skip the change events.
                if (_RecurrenceGUID != value)
                {
                    this.ReportPropertyChanging("RecurrenceGUID");
                    _RecurrenceGUID = StructuralObject.SetValidValue(value);
                    this.ReportPropertyChanged("RecurrenceGUID");
                }
            }
        }
        private global::System.Guid _RecurrenceGUID;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> UpdatedDate
        {
            get
            {
                return _UpdatedDate;
            }
            set
            {
                this.ReportPropertyChanging("UpdatedDate");
                _UpdatedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("UpdatedDate");
            }
        }
        private Nullable<global::System.DateTime> _UpdatedDate;
    
        /// <summary>
        /// No Metadata Documentation available.
        /// </summary>
        [EdmScalarPropertyAttribute(EntityKeyProperty=false, IsNullable=true)]
        [DataMemberAttribute()]
        public Nullable<global::System.DateTime> DeletedDate
        {
            get
            {
                return _DeletedDate;
            }
            set
            {
                this.ReportPropertyChanging("DeletedDate");
                _DeletedDate = StructuralObject.SetValidValue(value);
                this.ReportPropertyChanged("DeletedDate");
            }
        }
        private Nullable<global::System.DateTime> _DeletedDate;
        #endregion

        /// <summary>
        /// Not a mapped property: it carries no EDM attribute, is held only in memory, and must be
        /// set through AppTemplate before appointments are generated.
        /// </summary>
        private Appointment _appTemplate;

        public Recurrence()
        {
            // The template starts as null, and the AppTemplate setter never sets it back to null.
            this._appTemplate = null;
        }

        /// <summary>
        /// Reads the template once and hands it to one of the two virtual generation methods; with
        /// a template never set, they receive null.
        /// </summary>
        public virtual List<Appointment> GenerateApps()
        {
            Appointment appTemplate = this.AppTemplate;
            if (this.NumOfOccrrence.HasValue)
            {
                // For example, NumOfOccrrence of 5 with RecurrenceEvery 2 calls
                // GenerateByOccurence(template, 2, 5), and ToDate is ignored.
                return this.GenerateByOccurence(appTemplate, this.RecurrenceEvery, this.NumOfOccrrence.Value);
            }
            else
            {
                // Reached only when NumOfOccrrence is null, and then ToDate must have a value,
                // since Nullable.Value throws InvalidOperationException when it is null.
                return this.GenerateByEndDate(appTemplate, this.RecurrenceEvery, this.ToDate.Value);
            }
        }

        public Appointment AppTemplate
        {
            get
            {
                return this._appTemplate;
            }

            set
            {
                // Rejects null with a general Exception, so once a template is set it cannot be
                // cleared.
                if (value == null)
                {
                    throw (new System.Exception("Invalid operation exception"));
                }

                this._appTemplate = value;
            }
        }

        protected virtual List<Appointment> GenerateByOccurence(Appointment template, int every, int occurences)
        {
            // Base behavior returns an empty list; the concrete recurrence types give the actual
            // schedule by overriding this and GenerateByEndDate.
            return new List<Appointment>();
        }

        protected virtual List<Appointment> GenerateByEndDate(Appointment template, int every, DateTime endDate)
        {
            return new List<Appointment>();
        }

        /// <summary>
        /// Builds one appointment shifted by whole days from the template, for example a dayOffset
        /// of 7 moves Start one week later.
        /// </summary>
        protected Appointment NewFromTemplate(Appointment template, int dayOffset)
        {
            // Clone produces the new appointment; the category, doctor and patient are then copied
            // from the template by hand.
            var app = template.Clone() as Appointment;
            app.ApptCategory = template.ApptCategory;
            // AddDays returns a new DateTime, so the result is assigned back; a negative dayOffset
            // moves the appointment earlier.
            app.Start = app.Start.AddDays(dayOffset);
            app.EndTime = app.End.AddDays(dayOffset);
            app.DoctorGUID = template.DoctorGUID;
            // Every generated appointment carries this recurrence's GUID, which links the series
            // back to its rule.
            app.RecurrenceGUID = this.RecurrenceGUID;
            app.Patient = template.Patient;
            return app;
        }

        /// <summary>
        /// Builds one appointment with explicit start and end times instead of a day offset,
        /// copying the same fields from the template as the other overload.
        /// </summary>
        protected Appointment NewFromTemplate(Appointment template, DateTime startDate, DateTime endDate)
        {
            try
            {
                var app = template.Clone() as Appointment;
                app.ApptCategory = template.ApptCategory;
                app.Start = startDate;
                app.EndTime = endDate;
                app.DoctorGUID = template.DoctorGUID;
                app.RecurrenceGUID = this.RecurrenceGUID;
                app.Patient = template.Patient;
                return app;
            }
            catch(Exception)
            {
            }

            // Reached only when an exception was thrown and swallowed while building the
            // appointment, so callers get null instead of an exception.
            return null;
        }
    }

}
