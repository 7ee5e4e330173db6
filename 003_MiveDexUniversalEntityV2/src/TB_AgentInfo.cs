/*
 * Holds one agent record as plain properties over private fields: identifiers, credentials,
 * naming, audit timestamps, parent link and status. The contract serializes every field, private
 * ones included, with implicit tags ordered by field name. SkipConstructor is not set, so the
 * constructor runs on deserialization.
 */
using System;
using System.Data;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Because implicit tags follow field names, adding, removing or renaming any backing field
    /// here can renumber the others and make older payloads land in the wrong members.
    /// </summary>
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields)]
    [Serializable]
    public class TB_AgentInfo : IIPlatformEntity
    {
        public TB_AgentInfo()
        {

        }
        /// <summary>
        /// PK
        /// </summary>
        private string _col_nva_agentguid;
        /// <summary>
        /// PK
        /// </summary>
        [Key2]
        public string Col_Nva_AgentGuid
        {
            get { return _col_nva_agentguid; }
            set { _col_nva_agentguid = value; }
        }
        /// <summary>
        /// IDX
        /// </summary>
        private string _col_nva_agentid;
        /// <summary>
        /// IDX
        /// </summary>
        public string Col_Nva_AgentId
        {
            get { return _col_nva_agentid; }
            set { _col_nva_agentid = value; }
        }
        private string _col_nva_agentpwd;
        public string Col_Nva_AgentPwd
        {
            get { return _col_nva_agentpwd; }
            set { _col_nva_agentpwd = value; }
        }

        private string _col_nva_agentname;
        public string Col_Nva_AgentName
        {
            get { return _col_nva_agentname; }
            set { _col_nva_agentname = value; }
        }

        /// <summary>
        /// DataColumn(Enabled = false) sits on the property, but the protobuf contract reads
        /// fields, so this backing field and isOnLine are still written to the wire.
        /// </summary>
        private string parentAgentName;

        [DataColumn(Enabled = false)]
        public string ParentAgentName
        {
            get { return parentAgentName; }
            set { parentAgentName = value; }
        }

        private int isOnLine;
        [DataColumn(Enabled = false)]
        public int IsOnLine
        {
            get { return isOnLine; }
            set { isOnLine = value; }
        }

        private string _col_nva_signinfo;
        public string Col_Nva_SignInfo
        {
            get { return _col_nva_signinfo; }
            set { _col_nva_signinfo = value; }
        }

        /// <summary>
        /// A non-nullable DateTime, so an unset record reads DateTime.MinValue; the update time
        /// below is nullable and reads null until it is set.
        /// </summary>
        private DateTime _col_dat_createtime;
        public DateTime Col_Dat_CreateTime
        {
            get { return _col_dat_createtime; }
            set { _col_dat_createtime = value; }
        }

        private string _col_nva_createid;
        public string Col_Nva_CreateId
        {
            get { return _col_nva_createid; }
            set { _col_nva_createid = value; }
        }

        private DateTime? _col_dat_updatetime;
        public DateTime? Col_Dat_UpdateTime
        {
            get { return _col_dat_updatetime; }
            set { _col_dat_updatetime = value; }
        }

        private string _col_nva_updateid;
        public string Col_Nva_UpdateId
        {
            get { return _col_nva_updateid; }
            set { _col_nva_updateid = value; }
        }

        private string _col_nva_salesmanid;
        public string Col_Nva_SalesManId
        {
            get { return _col_nva_salesmanid; }
            set { _col_nva_salesmanid = value; }
        }

        private string _col_nva_comment;
        public string Col_Nva_Comment
        {
            get { return _col_nva_comment; }
            set { _col_nva_comment = value; }
        }

        /// <summary>
        /// Holds another agent's GUID as plain text; nothing here checks that it exists or that the
        /// chain of parents has no cycle.
        /// </summary>
        private string _col_nva_parentagentguid;
        public string Col_Nva_ParentAgentGuid
        {
            get { return _col_nva_parentagentguid; }
            set { _col_nva_parentagentguid = value; }
        }

        /// <summary>
        /// Status is an int whose values are not defined in this class; when unset it reads 0.
        /// </summary>
        private int _col_int_agentstatus;
        public int Col_Int_AgentStatus
        {
            get { return _col_int_agentstatus; }
            set { _col_int_agentstatus = value; }
        }

        /// <summary>
        /// Stored as one string; any structure inside it is not parsed here.
        /// </summary>
        private string _col_nva_menuopid;
        public string Col_Nva_MenuOpId
        {
            get { return _col_nva_menuopid; }
            set { _col_nva_menuopid = value; }
        }
    }
}
