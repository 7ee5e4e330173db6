/*
 * Splits a list of entities into messages of at most 75 items each, and fixes the protobuf layout
 * those messages use. Each FromList overload returns an empty list when there are no items.
 * Otherwise it builds one DataSegment per page, stamping Pages with the page count and PageIndex
 * with the zero-based position, so all segments from one call share the same total. The overloads
 * differ only in which extra fields they copy onto every segment. All three take the table type;
 * two also take outer package numbers; one adds the action and one the package group. Fields an
 * overload does not set keep the constructor defaults.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using MiveDex.UniversalV2;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace MiveDex.UniversalEntityV2
{
    /// <summary>
    /// Every property is tagged and marked IsRequired, so protobuf-net writes it even when it holds
    /// its default value. Tags 1 to 10 must stay stable for both ends to agree.
    /// </summary>
    [ProtoContract]
    [Serializable()]
    public sealed class  DataSegment: IMessageNet
    {
        private int _pageIndex;
        /// <summary>
        /// Zero-based position of this segment among the Pages segments cut from one FromList call.
        /// The constructor starts it at 0.
        /// </summary>
        [ProtoMember(1, IsRequired = true)]
        public int PageIndex
        {
            get
            {
                return _pageIndex;
            }
            set
            {
                _pageIndex = value;
            }
        }

        private int _pages;
        /// <summary>
        /// Number of segments one FromList call produced. Every segment from the same call carries
        /// the same value.
        /// </summary>
        [ProtoMember(2, IsRequired = true)]
        public int Pages
        {
            get
            {
                return _pages;
            }
            set
            {
                _pages = value;
            }
        }

        private IList<IIPlatformEntity> _items;
        /// <summary>
        /// Holds up to 75 entities per segment when built by FromList. The constructor creates an
        /// empty list so items can be added straight away.
        /// </summary>
        [ProtoMember(3, IsRequired = true)]
        public IList<IIPlatformEntity> Items
        {
            get { return _items; }
            set { _items = value; }
        }

        private string _messageId;
        /// <summary>
        /// The constructor fills this with a new GUID in 32-digit hex form without hyphens, so each
        /// segment, including each page of one call, gets its own id.
        /// </summary>
        [ProtoMember(4, IsRequired = true)]
        public string MessageId
        {
            get { return _messageId; }
            set { _messageId = value; }
        }

        private TsNetDataTablesType _dataTablesType;
        [ProtoMember(5, IsRequired = true)]
        public TsNetDataTablesType DataTablesType
        {
            get { return _dataTablesType; }
            set { _dataTablesType = value; }
        }

        private DataAction _action;
        /// <summary>
        /// 行为
        /// </summary>
        [ProtoMember(6, IsRequired = true)]
        public DataAction Action
        {
            get
            {
                return _action;
            }
            set
            {
                _action = value;
            }
        }

        private int _packagePage;
        /// <summary>
        /// Copied unchanged from pPackagePage by the overloads that take it. It is 0 otherwise.
        /// </summary>
        [ProtoMember(7, IsRequired = true)]
        public int PackagePage
        {
            get
            {
                return _packagePage;
            }
            set
            {
                _packagePage = value;
            }
        }

        private int _packagePageIndex;
        /// <summary>
        /// Copied unchanged from pPackagePageIndex by the overloads that take it, and left at 0
        /// from the constructor otherwise.
        /// </summary>
        [ProtoMember(8, IsRequired = true)]
        public int PackagePageIndex
        {
            get
            {
                return _packagePageIndex;
            }
            set
            {
                _packagePageIndex = value;
            }
        }

        private int _packageSum;
        /// <summary>
        /// Set to the total item count of the input list, not the count in this segment. For 160
        /// items every page reports 160, while the last page holds only 10.
        /// </summary>
        [ProtoMember(9, IsRequired = true)]
        public int PackageSum
        {
            get
            {
                return _packageSum;
            }
            set
            {
                _packageSum = value;
            }
        }

        MessagePackageGroup _packageGroup;
        /// <summary>
        /// Set only by the first FromList overload. Segments from the other two keep
        /// MessagePackageGroup.Default from the constructor.
        /// </summary>
        [ProtoMember(10, IsRequired = true)]
        public MessagePackageGroup PackageGroup
        {
            get { return _packageGroup; }
            set { _packageGroup = value; }
        }



        /// <summary>
        /// Pages the items and copies the outer package numbers and the group onto each segment.
        /// Action stays Notify from the constructor.
        /// </summary>
        public static IList<IMessageNet> FromList(IList<IIPlatformEntity> items, TsNetDataTablesType dataTablesTypes, int pPackagePage,
            int pPackagePageIndex, MessagePackageGroup packageGroup)
        {
            // An empty input yields an empty list rather than a single empty segment.
            if (items.Count <= 0)
            {
                return new List<IMessageNet>();
            }



            var seg = new DataSegment();
            seg.Items.Add(items[0]);
            seg.Pages = 1024;//消息包是否完整
            seg.PageIndex = 1024;
            seg.DataTablesType = dataTablesTypes;

            var ms = new MemoryStream();
            using (ms)
            {
                RuntimeTypeModel.Default.Serialize(ms, seg);
                ms.Position = 0;

                ms.ToArray();
                ms.Close();
                ms.Dispose();
            }

            // Page size for the ceiling division below. For 160 items, 160 / 75 = 2 full pages,
            // plus one page for the remainder of 10, so pageSum is 3.
            var maxCount = 75;

            var list = new List<IMessageNet>();
            var pageSum = items.Count / maxCount;
            if (items.Count % maxCount > 0)
            {
                pageSum++;
            }
            for (var p = 0; p < pageSum; p++)
            {
                var s = new DataSegment();
                s.Pages = pageSum;
                s.PageIndex = p;
                s.DataTablesType = dataTablesTypes;
                s.PackagePage = pPackagePage;
                s.PackagePageIndex = pPackagePageIndex;
                s.PackageSum = items.Count;
                s.PackageGroup = packageGroup;
                // Copies the slice from p*75 up to p*75+75. On the last page the break stops at
                // the end of the list, so page 2 of 160 items takes indices 150 to 159.
                for (var i = p * maxCount; i < (p * maxCount) + maxCount; i++)
                {
                    if (i >= items.Count)
                        break;
                    s.Items.Add(items[i]);
                }
                list.Add(s);
            }

            return list;
        }


        /// <summary>
        /// Same paging as the first overload, but it stamps the given action on every segment and
        /// leaves PackageGroup at its default.
        /// </summary>
        public static IList<IMessageNet> FromList(IList<IIPlatformEntity> items, TsNetDataTablesType dataTablesTypes, DataAction dataAction,
            int pPackagePage, int pPackagePageIndex)
        {
            if (items.Count <= 0)
            {
                return new List<IMessageNet>();
            }
            

            var seg = new DataSegment();
            seg.Items.Add(items[0]);
            seg.Pages = 1024;//消息包是否完整
            seg.PageIndex = 1024;
            seg.Action = dataAction;
            seg.DataTablesType = dataTablesTypes;

            var ms = new MemoryStream();
            using (ms)
            {
                RuntimeTypeModel.Default.Serialize(ms, seg);
                ms.Position = 0;

                ms.ToArray();
                ms.Close();
                ms.Dispose();
            }
            var segPageSize = 0;

            segPageSize = 75;

            var list = new List<IMessageNet>();
            var pageSum = items.Count / segPageSize;
            if (items.Count % segPageSize > 0)
            {
                pageSum++;
            }
            for (var p = 0; p < pageSum; p++)
            {
                var s = new DataSegment();
                s.Pages = pageSum;
                s.PageIndex = p;
                s.Action = dataAction;
                s.DataTablesType = dataTablesTypes;
                s.PackagePage = pPackagePage;
                s.PackagePageIndex = pPackagePageIndex;
                s.PackageSum = items.Count;
                for (var i = p * segPageSize; i < (p * segPageSize) + segPageSize; i++)
                {
                    if (i >= items.Count)
                        break;
                    s.Items.Add(items[i]);
                }
                list.Add(s);
            }

            return list;
        }

        /// <summary>
        /// Sets only the page numbers and the table type. PackagePage, PackagePageIndex and
        /// PackageSum stay 0, Action stays Notify and PackageGroup stays Default.
        /// </summary>
        public static IList<IMessageNet> FromList(IList<IIPlatformEntity> items, TsNetDataTablesType dataTablesTypes)
        {
            if (items.Count <= 0)
            {
                return new List<IMessageNet>();
            }
            var seg = new DataSegment();
            seg.Items.Add(items[0]);
            seg.Pages = 1024;//消息包是否完整
            seg.PageIndex = 1024;
            seg.DataTablesType = dataTablesTypes;

            var ms = new MemoryStream();
            using (ms)
            {
                RuntimeTypeModel.Default.Serialize(ms, seg);
                ms.Position = 0;

                ms.ToArray();
                ms.Close();
                ms.Dispose();
            }
            var segPageSize = 0;
            segPageSize = 75;

            var list = new List<IMessageNet>();
            var pageSum = items.Count / segPageSize;
            if (items.Count % segPageSize > 0)
            {
                pageSum++;
            }
            for (var p = 0; p < pageSum; p++)
            {
                var s = new DataSegment();
                s.Pages = pageSum;
                s.PageIndex = p;
                s.DataTablesType = dataTablesTypes;
                for (var i = p * segPageSize; i < (p * segPageSize) + segPageSize; i++)
                {
                    if (i >= items.Count)
                        break;
                    s.Items.Add(items[i]);
                }
                list.Add(s);
            }

            return list;
        }

        /// <summary>
        /// Runs for new segments and, because the contract does not skip constructors, also before
        /// protobuf-net fills a deserialized one. Fields present in the message then replace these
        /// values.
        /// </summary>
        public DataSegment()
        {
            Items = new List<IIPlatformEntity>();
            MessageId = Guid.NewGuid().ToString("N");
            Action = DataAction.Notify;
            PackagePageIndex = 0;
            PackagePage = 0;
            PageIndex = 0;
            Pages = 0;
            PackageGroup = MessagePackageGroup.Default;
        }
    }
}
