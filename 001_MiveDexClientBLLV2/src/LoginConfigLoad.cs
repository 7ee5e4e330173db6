/*
 * Loads login-related settings from files under the application base directory and from a table
 * built in code. The shared instance comes from SingletonT. MenuBankList deserializes the bank
 * menu from XML on every call, and ListInit builds its list afresh each time, so neither keeps
 * state.
 */
using System;
using System.Collections.Generic;
using System.IO;

using MiveDex.UniversalEntityV2;
using MiveDex.UniversalEntityV2.NModel;
using MiveDex.UniversalSecurity;
using MiveDex.UniversalEntityV2.ViewModel;
using MiveDex.UniversalV2;
using MiveDex.UPracticalClientV2.beetlenp;

namespace MiveDex.ClientBLLV2
{

    public sealed class LoginConfigLoad
    {
        public static LoginConfigLoad Instance {
            get { return SingletonT<LoginConfigLoad>.Instance; }
        }

        /// <summary>
        /// Reads UI\bank.xml from below the base directory as UTF-8. It returns null, not an empty
        /// list, when the file is absent, so callers must check for null.
        /// </summary>
        public List<MenuBank> MenuBankList()
        {
            string tFile = string.Format("{0}UI\\bank.xml", AppDomain.CurrentDomain.BaseDirectory);
            if (File.Exists(tFile))
            {
                return XmlHelperEx.XmlDeserializeFromFile<List<MenuBank>>(tFile, System.Text.Encoding.UTF8);
            }

            return null;
        }

        /// <summary>
        /// Builds fifteen QuantityCollection entries: the quantities 1 through 10, then 12, 14, 15,
        /// 18 and 20, each paired with its text label.
        /// </summary>
        private List<QuantityCollection> ListInit()
        {
           return new List<QuantityCollection>() { 
                new QuantityCollection(1, "1手"),
                new QuantityCollection(2, "2手"),
                new QuantityCollection(3, "3手"),
                new QuantityCollection(4, "4手"),
                new QuantityCollection(5, "5手"),
                new QuantityCollection(6, "6手"),
                new QuantityCollection(7, "7手"),
                new QuantityCollection(8, "8手"),
                new QuantityCollection(9, "9手"),
                new QuantityCollection(10, "10手"),
                new QuantityCollection(12, "12手"),
                new QuantityCollection(14, "14手"),
                new QuantityCollection(15, "15手"),
                new QuantityCollection(18, "18手"),
                new QuantityCollection(20, "20手")
            };
        }
    }
}
