/*
 * Declares a file-entity subtype with no members of its own. Its factory sets the FILESGUID key
 * and the non-nullable MedinetLetter flag.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="ECGFileCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class ECGFileCore : FileInfoCore
    {
        public static ECGFileCore CreateECGFileCore(global::System.Guid fILESGUID, bool medinetLetter)
        {
            return new ECGFileCore() { FILESGUID = fILESGUID, MedinetLetter = medinetLetter };
        }
    }
}
