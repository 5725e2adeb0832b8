namespace Valralio.Shared
{
    /// <summary>
    /// The display units the user prefers, one choice per physical quantity.
    /// </summary>
    public class UnitsPreferences
    {
        public enum PRES { bar, kPa, psi }
        public enum TEMP { degC, degF }
        public enum DIST { m, km, mi, ft }
        public enum LAM { lambda, afr_gas, afr_eth, afr_meth }
        public enum SPD { kph, mph, mps }
        public enum POW { kW, hp }
        public enum TRQ { Nm, ftlb }

        public PRES pres_units;
        public TEMP temp_units;
        public DIST dist_units;
        public LAM lambda_units;
        public SPD speed_units;
        public POW power_units;
        public TRQ torque_units;
    }
}
