/*
 * Keeps host-adjustable auxiliary settings, a dark-style flag and the laser's rated power in
 * watts, in one static instance that other code reads directly.
 */
namespace EMParameter.AuxiliaryConfig
{
    /// <summary>
    /// 辅助参数，宿主程序可修改
    /// </summary>
    public class AuxiliaryParaConfig
    {
        public static AuxiliaryParaConfig auxiliaryParaConfig = new AuxiliaryParaConfig();

        public AuxiliaryParameter auxiliaryParameter = new AuxiliaryParameter();
    }

    public class AuxiliaryParameter
    {
        /// <summary>
        /// 深色界面
        /// </summary>
        public bool bDarkStyle = false;

        /// <summary>
        /// 激光器额定功率(W)
        /// </summary>
        public double sRatedLaserPower = 3000;
    }
}
