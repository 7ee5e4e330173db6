// Part of the stand-in for the trading server (which cannot be had): the settings it is seeded from,
// read from tradeserver.xml with XmlSerializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace TradeServer
{
    public sealed class ServerSettings
    {
        public int Port { get; set; }
        public int QuoteIntervalMs { get; set; } = 1000;
        public int HistoryDays { get; set; } = 120;
        /// <summary>Trading-day start, "HH:mm".</summary>
        public string OpenTime { get; set; } = "00:00";
        public string PlatformName { get; set; }
        public List<Account> Accounts { get; set; } = new List<Account>();
        public List<Goods> Goods { get; set; } = new List<Goods>();
        [XmlArrayItem("Notice")]
        public List<NoticeSetting> Notices { get; set; } = new List<NoticeSetting>();

        /// <summary>Minutes after midnight at which a trading day starts.</summary>
        [XmlIgnore]
        public int OpenMinutes
        {
            get { return (int)TimeSpan.Parse(OpenTime).TotalMinutes; }
        }

        public static ServerSettings Load(string path)
        {
            using (var stream = File.OpenRead(path))
            {
                return (ServerSettings)new XmlSerializer(typeof(ServerSettings)).Deserialize(stream);
            }
        }
    }

    public sealed class NoticeSetting
    {
        [XmlAttribute] public string Title { get; set; }
        [XmlAttribute] public string Content { get; set; }
    }
}
