/*
 * Declares a file-entity subtype with no members of its own. Its factory sets the FILESGUID key
 * and the non-nullable MedinetLetter flag, and the rest comes from FileInfoCore.
 */
using System;
using System.Data.Entity.Core.Objects.DataClasses;
using System.Runtime.Serialization;

namespace Talmevik.Core.Dal
{
    [EdmEntityTypeAttribute(NamespaceName="Talmevik.Core.Model", Name="HoldingFileCore")]
    [Serializable()]
    [DataContractAttribute(IsReference=true)]
    public class HoldingFileCore : FileInfoCore
    {
        public static HoldingFileCore CreateHoldingFileCore(global::System.Guid fILESGUID, bool medinetLetter)
        {
            return new HoldingFileCore() { FILESGUID = fILESGUID, MedinetLetter = medinetLetter };
        }
    }
}
