/*
 * Holds an id and the begin and end DateTime of a stop-trading period. protobuf-net serializes it
 * from its private fields, numbered alphabetically by field name: _colbeginofstoptrading is 1,
 * _colendofstoptrading is 2 and _id is 3.
 */
using System;
using ProtoBuf;
using MiveDex.UniversalV2;

namespace MiveDex.UniversalEntityV2.NModel
{
    [Serializable]
    [ProtoContract(ImplicitFields = ImplicitFields.AllFields, SkipConstructor = true)]
    public sealed class TbTimeOfHolidaySetting : IIPlatformEntity
    {
        /// <summary>
        /// With SkipConstructor, deserialization does not run this, and _id is 0 by default anyway.
        /// </summary>
        public TbTimeOfHolidaySetting()
        {
            _id = 0;
        }

        int _id;
        public int Id
        {
            set { _id = value; }
            get { return _id; }
        }

        DateTime _colbeginofstoptrading;
        public DateTime ColBeginOfStopTrading
        {
            set { _colbeginofstoptrading = value; }
            get { return _colbeginofstoptrading; }
        }

        DateTime _colendofstoptrading;
        public DateTime ColEndOfStopTrading
        {
            set { _colendofstoptrading = value; }
            get { return _colendofstoptrading; }
        }
    }
}
