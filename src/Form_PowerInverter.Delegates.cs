using System.Windows.Forms;

namespace PQA
{
    public partial class Form_PowerInverter : Form
    {
        #region 电能质量槽的数据结构定义
        /// <summary>
        /// Backed by uint because every value here exceeds int.MaxValue, so switching the
        /// underlying type to int would stop this from compiling.
        /// </summary>
        public enum Pqa2DBType : uint
        {
            _A2_PT_INSTRUMENT_INFO = 2717908993,	// 仪器信息
            _A2_PT_SYSTEM_LOG = 2717909001,	// 系统日志
            _A2_PT_SYSTEM = 2717909008,	// 系统参数
            _A2_PT_CHANNEL_FACTOR = 2717909009,	// 通道系数
            _A2_PT_TS_START = 2717909016, // TS启动
            _A2_PT_TS_STOP = 2717909017,	// TS停止
            _A2_PT_COMMON = 2717909024,	// 每间隔触发时的数据源
            _A2_PT_POWER_INV = 2717909049,	// 逆变器效率曲线
            _A2_PT_POWER_INV_MAX = 2717909050,	// 逆变器效率曲线最大值
            _A2_PT_POWER_INV_MIN = 2717909051,	// 逆变器效率曲线最小值
        }
        #endregion
        public delegate void UpdateMain();
        private delegate void funHandle(int nValue);

        /// <summary>Tells the main window, through updateMain, that the charts are drawn.</summary>
        private void actionDrawOk()
        {
            updateMain?.Invoke();
        }
    }
}
