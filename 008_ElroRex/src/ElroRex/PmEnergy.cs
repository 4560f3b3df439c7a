/*
 * Static VmE, VmD and VmB parameter objects for energy input, each built with named digit,
 * rounding, initial-value and limit arguments. Other code reads these shared instances:
 * PmStone.RoadInputMethod is initialized from InputMethod, and Project.CreateRockBook takes the
 * Excel number formats of HorizontalDistance, Theta and Energy from here.
 */
using Symerix;

namespace ElroRex
{
    public static class PmEnergy
    {
        public static VmE<EStoneEnergyInputMethod> InputMethod = new VmE<EStoneEnergyInputMethod>(EStoneEnergyInputMethod.角度);
        /// <summary>
        /// Unlike Beta, Mu gives no InitialVal, only digits and the 0 to 1 limits.
        /// </summary>
        public static VmD Mu = new VmD(Digit: 2, LowLimit: 0, HighLimit: 1);
        public static VmD Beta = new VmD(InitialVal: 0.1, Digit: 2, LowLimit: 0, HighLimit: 0.5);
        public static VmB H40mLimit = new VmB(InitialVal: true);
        public static VmB FlgEnergyResuctionByCollidion = new VmB(InitialVal: false);
        public static VmD Theta = new VmD(Frac: EFrac.RoundDown, LowLimit: -90, HighLimit: 90);
        public static VmD HorizontalDistance = new VmD(Digit: 1, LowLimit: 0, HighLimit: 9999);
        public static VmD H = new VmD(Digit: 1, LowLimit: -9999.9, HighLimit: 9999.9);
        public static VmD Energy = new VmD(Frac: EFrac.RoundDown, LowLimit: -9.999999999e6, HighLimit: 9.999999999e6);
        public static VmD EnergyU1 = new VmD(Digit: 1, Frac: EFrac.RoundDown);
        public static VmD Item = new VmD(Digit: 5);


    }
}
