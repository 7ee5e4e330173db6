/*
 * Packs one page of operation log records together with its page index, page size and total record
 * count, under protobuf tags 1 to 4.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;

namespace MiveDex.UniversalEntityV2.Net
{
    [ProtoContract]
    [Serializable()]
    public sealed class Tb_OperatingLogPage : IIPlatformEntity
    {
        private IList<Tb_OperatingLog> _log;
        /// <summary>
        /// Nothing creates this list, so a new instance has Logs null until it is assigned. An
        /// empty list is written as nothing, so after a round trip it can arrive as null.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public IList<Tb_OperatingLog> Logs
        {
            get { return _log; }
            set { _log = value; }
        }

        private int _pageIndex;
        [ProtoMember(2, IsRequired = true)]
        public int PageIndex
        {
            get { return _pageIndex; }
            set { _pageIndex = value; }
        }

        private int _pageSize;
        [ProtoMember(3, IsRequired = true)]
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        private int _recordCount;
        [ProtoMember(4, IsRequired = true)]
        public int RecordCount
        {
            get { return _recordCount; }
            set { _recordCount = value; }
        }
    }
}
