/*
 * Copies patient, doctor, referring-doctor and reminder records from the application's model
 * objects into SQL Server stored procedures, and archives patients in batches. Each method except
 * UpdateReminder first asks sysobjects whether a named table exists, using the static
 * SqlConnectionObject whose ConnectionString it sets on every call. When the table is found, or
 * always for reminders, it opens its own SqlConnection on the same provider connection string. It
 * then maps model properties to procedure parameters and runs the procedure, and the update
 * methods parse the ID the procedure returns. Errors are caught inside each method and logged as
 * fatal when a logger is configured. Callers receive a return value, or nothing for archiving,
 * instead of an exception.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using Talmevik.Common.Ultility;
using Talmevik.Common.Utility;

namespace Talmevik.Core.Dal
{
	/// <summary>
	/// Has no fields of its own. The only state its methods touch between calls is the static
	/// SqlConnectionObject connection string, which each existence check overwrites.
	/// </summary>
	public class P2KUpdate
	{
		/// <summary>
		/// Inserts or updates one patient through sp_NewPatientP2K and returns the patient number
		/// the procedure reports. It returns 0 when the Patients table is absent. On an error it
		/// returns whatever iID held when the error occurred.
		/// </summary>
		public static int UpdatePatient(Patient pPatient, bool bInsert)
		{
			int iID = 0;
			try
			{
				// The query returns a row only if an object named Patients exists in the connected
				// database. The whole update is skipped otherwise.
				string strSQL = "SELECT id FROM sysobjects WHERE name = N'Patients'";

				// Sets a static property, so any other code using SqlConnectionObject afterwards
				// sees this connection string.
				SqlConnectionObject.ConnectionString = EFCoreConnectionHelper.Instance.ProviderConnectionString ;
				object value = SqlConnectionObject.ReturnSingleField(strSQL);
				// A missing table leaves iID at 0, so callers get 0 rather than the patient's
				// OldID in that case.
				if (value != null)
				{
					// bInsert true gives @Action 0 and false gives @Action 1. The byte is sent
					// through an Int parameter.
					byte updateKey = 0;
					if (!bInsert)
						updateKey = 1;

					SqlConnection sqlcon2 = new SqlConnection(EFCoreConnectionHelper.Instance.ProviderConnectionString);
					SqlCommand cmd2 = new SqlCommand();
					if (sqlcon2.State != System.Data.ConnectionState.Open)
						sqlcon2.Open();

					cmd2.Connection = sqlcon2;
					cmd2.CommandType = System.Data.CommandType.StoredProcedure;
					cmd2.CommandText = "sp_NewPatientP2K";

					// An existing patient sends its stored number as @Patient#. A patient without
					// OldID sends 0, and that value is also what is returned if the procedure
					// yields DBNull.
					if (pPatient.OldID != null)
						iID = (int)pPatient.OldID;

					cmd2.Parameters.Add("@Action", System.Data.SqlDbType.Int).Value = updateKey;
					// Sent as 1 on every call, whatever the patient data.
					cmd2.Parameters.Add("@TrigerDisable", System.Data.SqlDbType.Bit).Value = 1;
					cmd2.Parameters.Add("@Patient#", System.Data.SqlDbType.Int).Value = iID;
					cmd2.Parameters.Add("@Surname", System.Data.SqlDbType.VarChar).Value = pPatient.SurName;
					cmd2.Parameters.Add("@First_Name", System.Data.SqlDbType.VarChar).Value = pPatient.FirstName;
					cmd2.Parameters.Add("@Title", System.Data.SqlDbType.VarChar).Value = pPatient.Title == null ? null : pPatient.Title.ToString();
					cmd2.Parameters.Add("@Initials", System.Data.SqlDbType.VarChar).Value = pPatient.MiddleName;
					string strGender = null;
					// A Gender whose string form is empty is sent as null rather than as an empty
					// string.
					if (pPatient.Gender != null)
						strGender = pPatient.Gender.ToString() == "" ? null : pPatient.Gender.ToString();

					cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = strGender;
					// An archive date replaces the schedule: a patient with DateArchived set sends
					// the literal ARCHIVED as @Schedule#, and ScheduleID is ignored.
					if (pPatient.DateArchived.HasValue == true)
						cmd2.Parameters.Add("@Schedule#", System.Data.SqlDbType.VarChar).Value = "ARCHIVED";
					else
						cmd2.Parameters.Add("@Schedule#", System.Data.SqlDbType.VarChar).Value = pPatient.ScheduleID;

					cmd2.Parameters.Add("@Birth_Date", System.Data.SqlDbType.DateTime).Value = pPatient.Dob;
					cmd2.Parameters.Add("@File#", System.Data.SqlDbType.VarChar).Value = pPatient.FileNum;
					cmd2.Parameters.Add("@MinorFileNum", System.Data.SqlDbType.VarChar).Value = pPatient.MinorFileNum;
					cmd2.Parameters.Add("@Notes", System.Data.SqlDbType.VarChar).Value = pPatient.Note;
                    cmd2.Parameters.Add("@WorkPhone", System.Data.SqlDbType.VarChar).Value = pPatient.WorkPhone; 
					cmd2.Parameters.Add("@Telephone", System.Data.SqlDbType.VarChar).Value = pPatient.HomePhone;
					cmd2.Parameters.Add("@DateDeceased", System.Data.SqlDbType.DateTime).Value = pPatient.DateDeceased;
					cmd2.Parameters.Add("@Dear", System.Data.SqlDbType.VarChar).Value = pPatient.PreferredName;
					cmd2.Parameters.Add("@Occupation", System.Data.SqlDbType.VarChar).Value = pPatient.Occupation == null ? null : pPatient.Occupation.ToString();
					cmd2.Parameters.Add("@HearFrom", System.Data.SqlDbType.VarChar).Value = pPatient.HearFrom;
					cmd2.Parameters.Add("@Warning", System.Data.SqlDbType.VarChar).Value = pPatient.Message;
					cmd2.Parameters.Add("@Type", System.Data.SqlDbType.VarChar).Value = "P";
					cmd2.Parameters.Add("@ABN", System.Data.SqlDbType.VarChar).Value = pPatient.ABN;
					cmd2.Parameters.Add("@Mobile", System.Data.SqlDbType.VarChar).Value = pPatient.Mobile;
					cmd2.Parameters.Add("@Fax", System.Data.SqlDbType.VarChar).Value = pPatient.FAX;
					cmd2.Parameters.Add("@Email", System.Data.SqlDbType.VarChar).Value = pPatient.Email;
					cmd2.Parameters.Add("@MedicarePlus", System.Data.SqlDbType.Bit).Value = pPatient.MedicarePlus;
					cmd2.Parameters.Add("@FirstNameAlias", System.Data.SqlDbType.VarChar).Value = pPatient.AliasFirstName;
					cmd2.Parameters.Add("@SurnameAlias", System.Data.SqlDbType.VarChar).Value = pPatient.AliasSurname;
					cmd2.Parameters.Add("@EmergencyContact", System.Data.SqlDbType.VarChar).Value = pPatient.EmergencyContact;
					cmd2.Parameters.Add("@SameAsEmergencyContact", System.Data.SqlDbType.Bit).Value = pPatient.SameAsEmergencyContact;
					cmd2.Parameters.Add("@SendAddressInd", System.Data.SqlDbType.Bit).Value = pPatient.SendAddressInd;
					cmd2.Parameters.Add("@Ethnicity", System.Data.SqlDbType.VarChar).Value = pPatient.CultureBackground;
					cmd2.Parameters.Add("@ResidentialAddressType", System.Data.SqlDbType.VarChar).Value = pPatient.ResidentialAddressType;
					cmd2.Parameters.Add("@RECEIVE_SMS", System.Data.SqlDbType.Bit).Value = pPatient.RECEIVE_SMS;
					cmd2.Parameters.Add("@RECEIVE_EMAIL", System.Data.SqlDbType.Bit).Value = pPatient.RECEIVE_EMAIL;
					cmd2.Parameters.Add("@NextOfKin", System.Data.SqlDbType.VarChar).Value = pPatient.NextOfKinContact;
					// The four IHI parameters are added only when HI is present. Without HI the
					// procedure is called with none of them.
					HIInfo hiInfo = pPatient.HI;
					if (hiInfo != null)
					{
						cmd2.Parameters.Add("@IHINumber", System.Data.SqlDbType.VarChar).Value = hiInfo.IHINumber;
						cmd2.Parameters.Add("@IHINumberStatus", System.Data.SqlDbType.VarChar).Value = hiInfo.IHINumberStatus;
						cmd2.Parameters.Add("@IHIRecordStatus", System.Data.SqlDbType.VarChar).Value = hiInfo.IHIRecordStatus;
						cmd2.Parameters.Add("@AssignedDate", System.Data.SqlDbType.DateTime).Value = hiInfo.AssignedDate;
					}

					cmd2.Parameters.Add("@UnresolvedDate", System.Data.SqlDbType.DateTime).Value = pPatient.UnresolvedDate;
					var atsiStatus = pPatient.ATSI;
					byte? aboriginal = null;
					byte? tsi = null;
					// ATSI is read as an integer code. Example: 1 gives aboriginal 1 and tsi null,
					// 2 gives tsi 1 and aboriginal null, and 3 gives both 1. For 4, the first test
					// sets tsi to 1, then the last block resets both to 0. A null ATSI, or 0,
					// leaves both null.
					if (atsiStatus.HasValue)
					{
						if ((int?)atsiStatus >= 2)
							tsi = 1;

						if ((int?)atsiStatus == 1 || (int?)atsiStatus == 3)
							aboriginal = 1;

						if ((int?)atsiStatus == 4)
						{
							tsi = 0;
							aboriginal = 0;
						}
					}
					cmd2.Parameters.Add("@Aboriginal", System.Data.SqlDbType.Bit).Value = aboriginal;
					cmd2.Parameters.Add("@TSI", System.Data.SqlDbType.Bit).Value = tsi;
					cmd2.Parameters.Add("@BankRegister", System.Data.SqlDbType.Bit).Value = pPatient.EFT;

					MedicareCard mcard = pPatient.MedicareCard;
					// A null card, or a card with a null Code, skips every Medicare parameter. An
					// empty Code still sends order and expiry but neither number nor issue.
					if (mcard != null && mcard.Code != null)
					{
						if (mcard.Code != string.Empty)
						{
							int len = mcard.Code.Length;
							// Only the first nine characters go to @Medicare#. Example: code
							// 12345678901 sends 123456789, and the remainder 01 becomes issue 1. A
							// code of nine or fewer characters is sent whole, with no issue
							// parameter.
							cmd2.Parameters.Add("@Medicare#", System.Data.SqlDbType.VarChar).Value = mcard.Code.Substring(0, len > 9 ? 9 : len);
							if (len > 9)
							{
								// A non-numeric remainder makes short.Parse throw. Control then
								// jumps to the catch, so the procedure is never run.
								short issue = short.Parse(mcard.Code.Substring(9));
								cmd2.Parameters.Add("@Medicare_Issue", System.Data.SqlDbType.SmallInt).Value = issue;
							}

						}
						cmd2.Parameters.Add("@Medicare_Order", System.Data.SqlDbType.SmallInt).Value = pPatient.MedicareCard.Order;
						cmd2.Parameters.Add("@Medicare_Expiry", System.Data.SqlDbType.DateTime).Value = pPatient.MedicareCard.Expire;
					}

					VeteranCard vcard = pPatient.VeteranCard;
					if (vcard != null)
					{
						// Veteran parameters are sent only when the card carries a code or a
						// colour. A card with both null is treated like no card.
						if (vcard.Code != null || vcard.Colour != null)
						{
							cmd2.Parameters.Add("@VeteranNum", System.Data.SqlDbType.VarChar).Value = vcard.Code;
							cmd2.Parameters.Add("@VeteranCardColour", System.Data.SqlDbType.VarChar).Value = vcard.Colour;
						}
					}



					HealthFundCard hfCard = pPatient.HealthFundCard;
					if (hfCard != null)
					{
						cmd2.Parameters.Add("@FundBrandId", System.Data.SqlDbType.VarChar).Value = hfCard.FundBrandId;
						cmd2.Parameters.Add("@HealthFundName", System.Data.SqlDbType.VarChar).Value = hfCard.HealthFundName;
						cmd2.Parameters.Add("@HealthFundNum", System.Data.SqlDbType.VarChar).Value = hfCard.HealthFundNum;
						cmd2.Parameters.Add("@HealthFundRef", System.Data.SqlDbType.VarChar).Value = hfCard.HealthFundRef;
                        cmd2.Parameters.Add("@HealthFundLevel", System.Data.SqlDbType.VarChar).Value = hfCard.HealthFundLevel;
                        cmd2.Parameters.Add("@HealthFundJoinDate", System.Data.SqlDbType.DateTime).Value = hfCard.HealthFundJoinDate;
					}

					// The bool is converted to 1 or 0 for the bit parameter and is sent on every
					// call. The residential and mailing address groups after it are each added
					// only when that address object exists.
					cmd2.Parameters.Add("@SameWithResidential", System.Data.SqlDbType.Bit).Value = pPatient.MASameAddress ? 1 : 0;
					Address homeAdd = pPatient.ResidentAddress;
					if (homeAdd != null)
					{
						cmd2.Parameters.Add("@Address_Line_1", System.Data.SqlDbType.VarChar).Value = homeAdd.Address1;
						cmd2.Parameters.Add("@Address_Line_2", System.Data.SqlDbType.VarChar).Value = homeAdd.Address2;
						cmd2.Parameters.Add("@Suburb", System.Data.SqlDbType.VarChar).Value = homeAdd.Suburb;
						cmd2.Parameters.Add("@State", System.Data.SqlDbType.VarChar).Value = homeAdd.State;
						cmd2.Parameters.Add("@Postcode", System.Data.SqlDbType.VarChar).Value = homeAdd.Postcode;
					}
					Address postAdd = pPatient.MailingAddress;
					if (postAdd != null)
					{
						cmd2.Parameters.Add("@MailingAddressLine1", System.Data.SqlDbType.VarChar).Value = postAdd.Address1;
						cmd2.Parameters.Add("@MailingAddressLine2", System.Data.SqlDbType.VarChar).Value = postAdd.Address2;
						cmd2.Parameters.Add("@MailingSuburb", System.Data.SqlDbType.VarChar).Value = postAdd.Suburb;
						cmd2.Parameters.Add("@MailingState", System.Data.SqlDbType.VarChar).Value = postAdd.State;
						cmd2.Parameters.Add("@MailingPostcode", System.Data.SqlDbType.VarChar).Value = postAdd.Postcode;
					}
					cmd2.Parameters.Add("@Text1", System.Data.SqlDbType.VarChar).Value = pPatient.Text1;
					cmd2.Parameters.Add("@Text2", System.Data.SqlDbType.VarChar).Value = pPatient.Text2;
					cmd2.Parameters.Add("@Text3", System.Data.SqlDbType.VarChar).Value = pPatient.Text3;
					cmd2.Parameters.Add("@MaritalStatusID", System.Data.SqlDbType.VarChar).Value = pPatient.MaritalStatusID;
					cmd2.Parameters.Add("@CountryOfBirth", System.Data.SqlDbType.VarChar).Value = pPatient.CountryOfBirth;
					// The first column of the first result row is parsed as the new or confirmed
					// patient number. A DBNull result leaves iID at the OldID value or 0.
					object returnObj = cmd2.ExecuteScalar();
					if (returnObj != DBNull.Value)
						iID = int.Parse(returnObj.ToString());

					sqlcon2.Close();
				}
                return iID;
			}
			catch (Exception ex)
			{
				if (LogService.Logger != null)
					LogService.Logger.Fatal("Update Patient P2K error : " + ex.Message, ex);
				return iID;
			}
		}


		/// <summary>
		/// Marks the given patient numbers as archived by calling sp_ArchivedPatientP2K once per
		/// block of up to 1000 IDs, all on a single opened connection. It does nothing when the
		/// Patients table is absent or the list is empty.
		/// </summary>
		public static void ArchivePatients(List<int> patIDs)
		{
			try
			{
				string strSQL = "SELECT id FROM sysobjects WHERE name = N'Patients'";

				SqlConnectionObject.ConnectionString = EFCoreConnectionHelper.Instance.ProviderConnectionString ;
				object value = SqlConnectionObject.ReturnSingleField(strSQL);
				if (value != null)
				{
					SqlConnection sqlcon2 = new SqlConnection(EFCoreConnectionHelper.Instance.ProviderConnectionString);
					if (sqlcon2.State != System.Data.ConnectionState.Open)
						sqlcon2.Open();

					var pageCurr = 1;
					// Pages through the list with Skip and Take. Example: 2500 IDs give three
					// calls with 1000, 1000 and 500 IDs, and the fourth query has Count 0, which
					// ends the loop. Count re-enumerates the lazy query on each pass.
					var query = patIDs.Skip((pageCurr - 1) * 1000).Take(1000);
					while (query.Count() > 0)
					{
						string strClause = string.Join(",", query.ToArray());
						SqlCommand cmd2 = new SqlCommand();
						cmd2.Connection = sqlcon2;
						cmd2.CommandType = System.Data.CommandType.StoredProcedure;
						cmd2.CommandText = "sp_ArchivedPatientP2K";
						// The IDs are joined into a text filter such as [Patient#] IN (4,9,12),
						// which the procedure receives as one VarChar value.
						cmd2.Parameters.Add("@SqlFilter", System.Data.SqlDbType.VarChar).Value = string.Format(" [Patient#] IN ({0})", strClause);
						// No transaction spans the blocks in this method. If a later block fails,
						// calls already executed for earlier blocks are not undone here.
						cmd2.ExecuteNonQuery();
						pageCurr++;
						query = patIDs.Skip((pageCurr - 1) * 1000).Take(1000);
					}					
					sqlcon2.Close();
				}				
			}
			catch (Exception ex)
			{
				// The exception is logged and swallowed, so the caller cannot tell whether any or
				// all blocks were processed.
				if (LogService.Logger != null)
					LogService.Logger.Fatal("Archive Patient P2K error : " + ex.Message, ex);

			}
		}


		/// <summary>
		/// Inserts or updates one doctor through sp_NewDoctorP2K after confirming the Doctors table
		/// exists. It follows the same Action, OldID seeding, return parsing and error handling as
		/// UpdatePatient.
		/// </summary>
		public static int UpdateDoctor(Doctor pDoctor, bool bInsert)
		{
			int iID = 0;
			try
			{
				string strSQL = "SELECT id FROM sysobjects WHERE name = N'Doctors'";

				SqlConnectionObject.ConnectionString = EFCoreConnectionHelper.Instance.ProviderConnectionString ;
				object value = SqlConnectionObject.ReturnSingleField(strSQL);
				if (value != null)
				{
					byte updateKey = 0;
					if (!bInsert)
						updateKey = 1;

					SqlConnection sqlcon2 = new SqlConnection(EFCoreConnectionHelper.Instance.ProviderConnectionString);
					SqlCommand cmd2 = new SqlCommand();
					if (sqlcon2.State != System.Data.ConnectionState.Open)
						sqlcon2.Open();

					cmd2.Connection = sqlcon2;
					cmd2.CommandType = System.Data.CommandType.StoredProcedure;
					cmd2.CommandText = "sp_NewDoctorP2K";

					if (pDoctor.OldID != null)
						iID = (int)pDoctor.OldID;

					cmd2.Parameters.Add("@Action", System.Data.SqlDbType.Int).Value = updateKey;
					cmd2.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = iID;
					cmd2.Parameters.Add("@Surname", System.Data.SqlDbType.VarChar).Value = pDoctor.SurName;
					cmd2.Parameters.Add("@First_Name", System.Data.SqlDbType.VarChar).Value = pDoctor.FirstName;
					cmd2.Parameters.Add("@Birth_Date", System.Data.SqlDbType.DateTime).Value = pDoctor.Dob;
					cmd2.Parameters.Add("@Title", System.Data.SqlDbType.VarChar).Value = pDoctor.Title == null ? null : pDoctor.Title;
					// @Sex is sent only for an exact trimmed F or M, and the match is
					// case-sensitive. Example: " M " sends M, while "m" or "X" sends null.
					if (pDoctor.Gender != null)
						if (pDoctor.Gender.Trim() == "F" || pDoctor.Gender.Trim() == "M")
							cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = pDoctor.Gender.Trim();
						else
							cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = null;
					else
						cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = null;
					cmd2.Parameters.Add("@Notes", System.Data.SqlDbType.VarChar).Value = pDoctor.Note;
					cmd2.Parameters.Add("@Telephone", System.Data.SqlDbType.VarChar).Value = pDoctor.HomePhone;
					cmd2.Parameters.Add("@PrescriberNum", System.Data.SqlDbType.VarChar).Value = pDoctor.PrescriberNum;
					cmd2.Parameters.Add("@Qualifications", System.Data.SqlDbType.VarChar).Value = pDoctor.Qualifications;
					cmd2.Parameters.Add("@MultiProcedureFee", System.Data.SqlDbType.Bit).Value = pDoctor.MultiProcedureFee;
					cmd2.Parameters.Add("@Vocational", System.Data.SqlDbType.Bit).Value = pDoctor.VocationalReg;
					cmd2.Parameters.Add("@List_Order", System.Data.SqlDbType.VarChar).Value = pDoctor.ListOrder;
					cmd2.Parameters.Add("@Available", System.Data.SqlDbType.Bit).Value = pDoctor.Available;
					cmd2.Parameters.Add("@ApptAvailable", System.Data.SqlDbType.Bit).Value = pDoctor.AvaiableForAppt;
					HIInfo hiInfo = pDoctor.HI;
					if (hiInfo != null)
					{
						cmd2.Parameters.Add("@IHINumber", System.Data.SqlDbType.VarChar).Value = hiInfo.IHINumber;
						cmd2.Parameters.Add("@IHINumberStatus", System.Data.SqlDbType.VarChar).Value = hiInfo.IHINumberStatus;
						cmd2.Parameters.Add("@IHIRecordStatus", System.Data.SqlDbType.VarChar).Value = hiInfo.IHIRecordStatus;
						cmd2.Parameters.Add("@AssignedDate", System.Data.SqlDbType.DateTime).Value = hiInfo.AssignedDate;
						cmd2.Parameters.Add("@ProviderTypeCode", System.Data.SqlDbType.VarChar).Value = hiInfo.ProviderTypeCode;
					}
					// Provider number and business come only from the doctor's default location. A
					// null ProviderNum is not equal to the empty string, so it still passes this
					// test and is sent.
					Location viewLocation = pDoctor.GetDefaultLocation();
					if (viewLocation != null )
                        if ( viewLocation.ProviderNum != "")
						{
							cmd2.Parameters.Add("@Provider#", System.Data.SqlDbType.VarChar).Value = viewLocation.ProviderNum;
							if (viewLocation.BusinessGUID != null)
								cmd2.Parameters.Add("@Business", System.Data.SqlDbType.Int).Value = Business.GetOldID((Guid)viewLocation.BusinessGUID);
						}
					Address add = pDoctor.ResidentAddress;
					if (add != null)
					{
						// The address group is sent only when at least one address line is set.
						// Suburb, state and postcode alone are not enough to send any address
						// parameters.
						if (add.Address1 != null || add.Address2 != null)
						{
							cmd2.Parameters.Add("@Address_Line_1", System.Data.SqlDbType.VarChar).Value = add.Address1;
							cmd2.Parameters.Add("@Address_Line_2", System.Data.SqlDbType.VarChar).Value = add.Address2;
							cmd2.Parameters.Add("@Suburb", System.Data.SqlDbType.VarChar).Value = add.Suburb;
							cmd2.Parameters.Add("@State", System.Data.SqlDbType.VarChar).Value = add.State;
							cmd2.Parameters.Add("@Postcode", System.Data.SqlDbType.VarChar).Value = add.Postcode;
						}
					}
					object returnObj = cmd2.ExecuteScalar();
					if (returnObj != DBNull.Value)
						iID = int.Parse(returnObj.ToString());

					sqlcon2.Close();
				}
				return iID;
			}
			catch (Exception ex)
			{
				if (LogService.Logger != null)
					LogService.Logger.Fatal("Update Doctor P2K error : " + ex.Message, ex);
				return iID;
			}
		}

		/// <summary>
		/// Inserts or updates a referring doctor through sp_NewRefDoctorP2K. It follows the same
		/// Action, OldID seeding, return parsing and error handling as UpdateDoctor.
		/// </summary>
		public static int UpdateRefDoctor(RefDoctor pRefDoctor, bool bInsert)
		{
			int iID = 0;
			try
			{
				// The gate for referring doctors is the Addresses table, not a doctors table.
				string strSQL = "SELECT id FROM sysobjects WHERE name = N'Addresses'";

				SqlConnectionObject.ConnectionString = EFCoreConnectionHelper.Instance.ProviderConnectionString ;
				object value = SqlConnectionObject.ReturnSingleField(strSQL);
				if (value != null)
				{
					byte updateKey = 0;
					if (!bInsert)
						updateKey = 1;

					SqlConnection sqlcon2 = new SqlConnection(EFCoreConnectionHelper.Instance.ProviderConnectionString);
					SqlCommand cmd2 = new SqlCommand();
					if (sqlcon2.State != System.Data.ConnectionState.Open)
						sqlcon2.Open();

					cmd2.Connection = sqlcon2;
					cmd2.CommandType = System.Data.CommandType.StoredProcedure;
					cmd2.CommandText = "sp_NewRefDoctorP2K";

					if (pRefDoctor.OldID != null)
						iID = (int)pRefDoctor.OldID;

					cmd2.Parameters.Add("@Action", System.Data.SqlDbType.Int).Value = updateKey;
					cmd2.Parameters.Add("@ID", System.Data.SqlDbType.Int).Value = iID;
					cmd2.Parameters.Add("@Surname", System.Data.SqlDbType.VarChar).Value = pRefDoctor.SurName;
					cmd2.Parameters.Add("@FirstName", System.Data.SqlDbType.VarChar).Value = pRefDoctor.FirstName;
					cmd2.Parameters.Add("@DOB", System.Data.SqlDbType.DateTime).Value = pRefDoctor.Dob;
					cmd2.Parameters.Add("@Dear", System.Data.SqlDbType.VarChar).Value = pRefDoctor.PreferredName;
					cmd2.Parameters.Add("@Title", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Title == null ? null : pRefDoctor.Title;
					if (pRefDoctor.Gender != null)
						if (pRefDoctor.Gender.Trim() == "F" || pRefDoctor.Gender.Trim() == "M")
							cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Gender.Trim();
						else
							cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = null;
					else
						cmd2.Parameters.Add("@Sex", System.Data.SqlDbType.VarChar).Value = null;
					cmd2.Parameters.Add("@Note", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Note;
					// The work phone, not the home phone, fills @Telephone for referring doctors.
					cmd2.Parameters.Add("@Telephone", System.Data.SqlDbType.VarChar).Value = pRefDoctor.WorkPhone;
					// The provider number is passed as @File#.
					cmd2.Parameters.Add("@File#", System.Data.SqlDbType.VarChar).Value = pRefDoctor.ProviderNum;
					cmd2.Parameters.Add("@eClinicID", System.Data.SqlDbType.VarChar).Value = pRefDoctor.eClinicID;
					cmd2.Parameters.Add("@FAX", System.Data.SqlDbType.VarChar).Value = pRefDoctor.FAX;
					cmd2.Parameters.Add("@Email", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Email;
					cmd2.Parameters.Add("@Type", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Specialist;
					cmd2.Parameters.Add("@OrgDetail", System.Data.SqlDbType.VarChar).Value = pRefDoctor.OrgDetail;
					// A Type of 0 sends P and any other value sends O.
					cmd2.Parameters.Add("@HPIType", System.Data.SqlDbType.VarChar).Value = pRefDoctor.Type == 0 ? "P" : "O";
					HIInfo hiInfo = pRefDoctor.HI;
					if (hiInfo != null)
					{
						// The IHINumber field of HI is sent as @HPINumber together with the
						// provider type code. The other HI fields are not sent for referring
						// doctors.
						cmd2.Parameters.Add("@HPINumber", System.Data.SqlDbType.VarChar).Value = hiInfo.IHINumber;
						cmd2.Parameters.Add("@ProviderTypeCode", System.Data.SqlDbType.VarChar).Value = hiInfo.ProviderTypeCode;
					}
					cmd2.Parameters.Add("@AcceptReportNet", System.Data.SqlDbType.Bit).Value = pRefDoctor.AcceptReportNet;


					// Only the mailing address is sent for referring doctors, and only when it
					// exists.
					Address postAdd = pRefDoctor.MailingAddress;
					if (postAdd != null)
					{
						cmd2.Parameters.Add("@Address1", System.Data.SqlDbType.VarChar).Value = postAdd.Address1;
						cmd2.Parameters.Add("@Address2", System.Data.SqlDbType.VarChar).Value = postAdd.Address2;
						cmd2.Parameters.Add("@Suburb", System.Data.SqlDbType.VarChar).Value = postAdd.Suburb;
						cmd2.Parameters.Add("@State", System.Data.SqlDbType.VarChar).Value = postAdd.State;
						cmd2.Parameters.Add("@Postcode", System.Data.SqlDbType.VarChar).Value = postAdd.Postcode;
					}
					object returnObj = cmd2.ExecuteScalar();
					if (returnObj != DBNull.Value)
						iID = int.Parse(returnObj.ToString());

					sqlcon2.Close();
				}
				return iID;
			}
			catch (Exception ex)
			{
				if (LogService.Logger != null)
					LogService.Logger.Fatal("Update RefDoctor P2K error : " + ex.Message, ex);
				return iID;
			}
		}

		static void UpdateWorkCoverClaim(int oldID, List<WorkCoverTACClaim> workList)
		{
			if (workList != null && workList.Count > 0)
			{
				foreach (WorkCoverTACClaim workClaim in workList)
				{
				}
			}
		}

		public void FileNumSave(int FileNum)
		{
			string s = FileNum.ToString().PadLeft(1).ToUpper();
			string FileNumber = FileNum.ToString().Substring(2);
			if (s == "-")
			{
				s = FileNum.ToString().Substring(2, 1).ToUpper();
				FileNumber = FileNum.ToString().Substring(3);
			}
			int fileNumbeyEach = int.Parse(FileNumber);


			if ((s.CompareTo("A") >= 0) && (s.CompareTo("Z") <= 0))
			{
			}
		}

		/// <summary>
		/// Inserts or updates a reminder through sp_NewRemindersP2K and returns the reminder number
		/// from the procedure. Unlike the other update methods it runs without a table-existence
		/// check.
		/// </summary>
		public static int UpdateReminder(Reminder pReminder, bool bInsert)
		{
			int iID = 0;
			try
			{
				byte updateKey = 0;
				if (!bInsert)
					updateKey = 1;

				SqlConnection sqlcon2 = new SqlConnection(EFCoreConnectionHelper.Instance.ProviderConnectionString);
				SqlCommand cmd2 = new SqlCommand();
				if (sqlcon2.State != System.Data.ConnectionState.Open)
					sqlcon2.Open();

				cmd2.Connection = sqlcon2;
				cmd2.CommandType = System.Data.CommandType.StoredProcedure;
				cmd2.CommandText = "sp_NewRemindersP2K";

				cmd2.Parameters.Add("@Action", System.Data.SqlDbType.Int).Value = updateKey;
				// ReminderNum is sent as it stands, so an insert may send a null number and rely
				// on the procedure to assign one.
				cmd2.Parameters.Add("@Reminder#", System.Data.SqlDbType.Int).Value = pReminder.ReminderNum;
				// Reads Patient.OldID directly, so a reminder without a Patient throws here and
				// ends in the catch with 0 returned.
				cmd2.Parameters.Add("@Patient#", System.Data.SqlDbType.Int).Value = pReminder.Patient.OldID;
				// Only the date part of RevisitDate is sent. The time of day is dropped.
				cmd2.Parameters.Add("@Revisit_Date", System.Data.SqlDbType.DateTime).Value = pReminder.RevisitDate.Date;
				cmd2.Parameters.Add("@Provider#", System.Data.SqlDbType.VarChar).Value = pReminder.ProviderNum;
				cmd2.Parameters.Add("@Reason", System.Data.SqlDbType.VarChar).Value = pReminder.Reason;
				cmd2.Parameters.Add("@DateContacted", System.Data.SqlDbType.DateTime).Value = pReminder.DateContacted;
				cmd2.Parameters.Add("@DateReturned", System.Data.SqlDbType.DateTime).Value = pReminder.DateReturned;
				cmd2.Parameters.Add("@DateDeleted", System.Data.SqlDbType.DateTime).Value = pReminder.DateDeleted;
				cmd2.Parameters.Add("@CreatedDate", System.Data.SqlDbType.DateTime).Value = pReminder.CreatedDate;
				cmd2.Parameters.Add("@ApptDate", System.Data.SqlDbType.DateTime).Value = pReminder.ApptDate;
				cmd2.Parameters.Add("@Result", System.Data.SqlDbType.VarChar).Value = pReminder.Result;
				cmd2.Parameters.Add("@FollowUp", System.Data.SqlDbType.VarChar).Value = pReminder.FollowUp;
				cmd2.Parameters.Add("@Notes", System.Data.SqlDbType.VarChar).Value = pReminder.Notes;
				cmd2.Parameters.Add("@SendEmail", System.Data.SqlDbType.Bit).Value = pReminder.SendEmail;
				cmd2.Parameters.Add("@Completed", System.Data.SqlDbType.Bit).Value = pReminder.Completed;

				// Location parameters need both a LocationGUID and a loaded Location. The doctor
				// and business GUIDs are translated to old integer IDs through CoreCommon before
				// being sent.
				if (pReminder.LocationGUID != null)
				{
					Location viewLocationReminder = pReminder.Location;
					if (viewLocationReminder != null)
					{
						if (viewLocationReminder.DocStaffGUID != null)
						{
							cmd2.Parameters.Add("@ProviderID", System.Data.SqlDbType.Int).Value = CoreCommon.Instance.GetDoctorOldIDByGuid(viewLocationReminder.DocStaffGUID);

						}
						if (viewLocationReminder.BusinessGUID != null)
						{
							cmd2.Parameters.Add("@Business", System.Data.SqlDbType.Int).Value = CoreCommon.Instance.GetBusinessOldIDByGuid(viewLocationReminder.BusinessGUID);

						}
					}
				}

				object returnObj = cmd2.ExecuteScalar();
				// The returned number is written back into pReminder.ReminderNum, so the caller's
				// object carries the procedure's ID after an insert.
				if (returnObj != DBNull.Value)
				{
					iID = int.Parse(returnObj.ToString());
					pReminder.ReminderNum = (int?)iID;
				}
				sqlcon2.Close();

				return iID;
			}
			catch (Exception ex)
			{
				// Logs only when a logger is configured and returns 0 unless the scalar had
				// already been parsed before the failure.
				if (LogService.Logger != null)
					LogService.Logger.Fatal("Update Reminder P2K error : " + ex.Message, ex);
				return iID;
			}
		}
	}
}
