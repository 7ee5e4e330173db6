/*
 * Stores the regular trading windows for each day of the week as one string per day, plus an int
 * identifier, with no parsing or other logic. Every field is serialized with implicit tags ordered
 * by field name. SkipConstructor means the constructor below does not run during deserialization.
 */
using System;
using MiveDex.UniversalV2;
using ProtoBuf;
using System.ComponentModel.DataAnnotations;

namespace MiveDex.UniversalEntityV2.NModel
{
    /// <summary>
    /// 定时交易时间设置
    /// </summary>
    [ProtoContract(UseProtoMembersOnly = false, ImplicitFields = ImplicitFields.AllFields, SkipConstructor = true)]
    [Serializable]
    public sealed class TbTimeOfRegularTradingSetting:IIPlatformEntity
    {
        /// <summary>
        /// Sets the identifier to 0, which an int field already holds by default, so new and
        /// deserialized instances both start with Id 0.
        /// </summary>
        public TbTimeOfRegularTradingSetting()
        {
            this._id=0;
        }
        
        private int _id;

        /// <summary>
        /// 自动编号
        /// </summary>
        public int Id 
        {
            get { return _id; }
            set { _id = value; }
        }
        /// <summary>
        /// Each day string is stored exactly as given. The comma-separated range format in its
        /// description is not checked here, so a malformed, empty or null string passes straight
        /// through to storage and serialization.
        /// </summary>
        private string _colmonday;
        /// <summary>
        /// 星期一开盘时间格式（09:00-09:59,13:00-13:59,22:00-22:59）
        /// 				一 的定时交易时间
        /// </summary>
        public string ColMonday 
        {
            get { return _colmonday; }
            set { _colmonday = value; }
        }
        private string _coltuesday;
        /// <summary>
        /// 星期二开盘时间格式
        /// </summary>
        public string ColTuesday 
        {
            get { return _coltuesday; }
            set { _coltuesday = value; }
        }
        private string _colwednesday;
        /// <summary>
        /// 星期三开盘时间格式
        /// </summary>
        public string ColWednesday 
        {
            get { return _colwednesday; }
            set { _colwednesday = value; }
        }
        private string _colthursday;
        /// <summary>
        /// 星期四开盘时间格式
        /// </summary>
        public string ColThursday 
        {
            get { return _colthursday; }
            set { _colthursday = value; }
        }
        private string _colfriday;
        /// <summary>
        /// 星期五开盘时间格式
        /// </summary>
        public string ColFriday 
        {
            get { return _colfriday; }
            set { _colfriday = value; }
        }
        private string _colsaturday;
        /// <summary>
        /// 星期六开盘时间格式
        /// </summary>
        public string ColSaturday 
        {
            get { return _colsaturday; }
            set { _colsaturday = value; }
        }
        private string _colsunday;
        /// <summary>
        /// 星期日开盘时间格式
        /// </summary>
        public string ColSunday 
        {
            get { return _colsunday; }
            set { _colsunday = value; }
        }
    }
}
