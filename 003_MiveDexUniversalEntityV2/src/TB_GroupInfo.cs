/*
 * Holds one group record as properties over private fields, with no logic: its commission and
 * overnight-interest figures, a linked tactics GUID and two identifiers. Every field is serialized
 * with implicit tags ordered by field name, so renaming or adding a field can renumber the rest.
 */
using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2
{
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Serializable]
    public class TB_GroupInfo : IIPlatformEntity
    {
        
        /// <summary>
        /// An empty constructor; because SkipConstructor is not set, it runs during
        /// deserialization, so the 0.00M initializers apply before payload values overwrite them.
        /// </summary>
        public TB_GroupInfo()
        {
            
        }
        /// <summary>
        /// PK
        /// </summary>
        private string _col_nva_groupid;
        /// <summary>
        /// IDX
        /// </summary>
        public string Col_Nva_GroupID
        {
            get { return _col_nva_groupid; }
            set { _col_nva_groupid = value; }
        }
        private string _col_nva_groupname;
        public string Col_Nva_GroupName
        {
            get { return _col_nva_groupname; }
            set { _col_nva_groupname = value; }
        }

        private DateTime _col_dat_createtime;
        public DateTime Col_Dat_CreateTime
        {
            get { return _col_dat_createtime; }
            set { _col_dat_createtime = value; }
        }

        /// <summary>
        /// The 0.00M initializers give new groups zero fees and interest with a scale of two
        /// decimal places, so they print as 0.00.
        /// </summary>
        private decimal _col_dec_groupopencommission = 0.00M;

        public decimal Col_Dec_GroupOpenCommission
        {
            get { return _col_dec_groupopencommission; }
            set { _col_dec_groupopencommission = value; }
        }
        private decimal _col_dec_groupclosecommission = 0.00M;

        public decimal Col_Dec_GroupCloseCommission
        {
            get { return _col_dec_groupclosecommission; }
            set { _col_dec_groupclosecommission = value; }
        }
        private decimal _col_dec_groupovernightinterest = 0.00M;

        public decimal Col_Dec_GroupOvernightInterest
        {
            get { return _col_dec_groupovernightinterest; }
            set { _col_dec_groupovernightinterest = value; }
        }
        private string _col_nva_annotation;
        public string Col_Nva_Annotation
        {
            get { return _col_nva_annotation; }
            set { _col_nva_annotation = value; }
        }

        /// <summary>
        /// Stores another record's GUID as a plain string; this class does not check that it refers
        /// to anything.
        /// </summary>
        private string _col_nva_tactics_tacticsguid;
        public string Col_Nva_Tactics_TacticsGUID
        {
            get { return _col_nva_tactics_tacticsguid; }
            set { _col_nva_tactics_tacticsguid = value; }
        }

        /// <summary>
        /// Kept apart from Col_Nva_GroupID, so a group carries both an ID string and a GUID string
        /// that are set independently.
        /// </summary>
        private string _col_nva_groupguid;
        public string Col_Nva_GroupGUID
        {
            get { return _col_nva_groupguid; }
            set { _col_nva_groupguid = value; }
        }
    }
}
