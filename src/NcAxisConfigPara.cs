namespace EMParameter.ManagerNcAxisConfig
{
    /// <summary>
    /// 轴参数，宿主程序可修改
    /// </summary>
    public class NcAxisConfigPara
    {
        public static AxisConfigPara axisZ = new AxisConfigPara();
    }

    public class AxisConfigPara
    {
        /// <summary>
        /// 正软限位(mm)
        /// </summary>
        public double sAxisPosSoftLimit = 100;

        /// <summary>
        /// 负软限位(mm)
        /// </summary>
        public double sAxisNegSoftLimit = 0;
    }
}
