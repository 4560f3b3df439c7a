/*
 * Static parameter objects for one stone's attributes: identity, posture, form, size, unit weight,
 * volume, weight, elevation and slope. Each entry fixes digits, rounding and limits for its value.
 * Project.CreateRockBook reads their ExcelFormat to format columns 6 to 14 of the rock list sheet,
 * and PmStone.Elevation is used there for both column 12 and column 14.
 */
using Symerix;
using Miterio;
using ClosedXML.Excel;

namespace ElroRex
{
    public static class PmStone
    {
        public static VmI Id = new VmI(InitialVal: -2100000000, LowLimit: 0, HighLimit: 99999);
        public static VmS StoneNo = new VmS("");
        public static VmE<EStonePosture> Posture = new VmE<EStonePosture>(EStonePosture.浮石);
        public static VmI Stability = new VmI(InitialVal: 1, LowLimit: 0, HighLimit: 5);
        public static VmE<EStoneForm> Form = new VmE<EStoneForm>(EStoneForm.球体);
        /// <summary>
        /// SizeW, SizeH and SizeD share one range, 0.01 to 99.99 with two digits; CreateRockBook
        /// formats columns 6, 7 and 8 from them in that order.
        /// </summary>
        public static VmD SizeW = new VmD(Digit: 2, LowLimit: 0.01, HighLimit: 99.99);
        public static VmD SizeH = new VmD(Digit: 2, LowLimit: 0.01, HighLimit: 99.99);
        public static VmD SizeD = new VmD(Digit: 2, LowLimit: 0.01, HighLimit: 99.99);
        public static VmD Gamma = new VmD(InitialVal: 26, Digit: 2, LowLimit: 0.01, HighLimit: 99.99);
        public static VmD Volume = new VmD(Digit: 4, Frac: EFrac.RoundDown, LowLimit: 0, HighLimit: 999999.9999);
        public static VmD Weight = new VmD(Frac: EFrac.RoundDown, LowLimit: 0, HighLimit: 9.99999999e5);
        public static VmD Elevation = new VmD(Digit: 1, LowLimit: -500, HighLimit: 9999.9);
        public static VmD BottomSlope = new VmD(Digit: 1, LowLimit: 0, HighLimit: 90);
        /// <summary>
        /// Not built here: initialized from PmEnergy.InputMethod, so the road input method is set
        /// up by the energy parameters.
        /// </summary>
        public static VmE<EStoneEnergyInputMethod> RoadInputMethod = PmEnergy.InputMethod;
        public static VmD Diameter = new VmD();

    }
}
