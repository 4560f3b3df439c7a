/*
 * Keeps a fixed table of RGB colors that callers read or replace by integer index.
 */
namespace Symerix.Cad

{
	public class ColorAry
	{
		/// <summary>
		/// The initializer fixes the length at 256 entries, so valid indices run from 0 to 255. The
		/// array is an instance field, so each ColorAry starts with its own copy of these values.
		/// </summary>
		Draw.Color[] _table = {
			new Draw.Color(255,255,255),new Draw.Color(255,0,0),new Draw.Color(255,255,0),new Draw.Color(0,255,0),new Draw.Color(0,255,255),new Draw.Color(0,0,255),new Draw.Color(255,0,255),new Draw.Color(255,255,255),
			new Draw.Color(128,128,128),new Draw.Color(192,192,192),new Draw.Color(255,0,0),new Draw.Color(255,127,127),new Draw.Color(204,0,0),new Draw.Color(204,102,102),new Draw.Color(153,0,0),new Draw.Color(153,76,76),new Draw.Color(127,0,0),new Draw.Color(127,63,63),new Draw.Color(76,0,0),new Draw.Color(76,38,38),
			new Draw.Color(255,63,0),new Draw.Color(255,159,127),new Draw.Color(204,51,0),new Draw.Color(204,127,102),new Draw.Color(153,38,0),new Draw.Color(153,95,76),new Draw.Color(127,31,0),new Draw.Color(127,79,63),new Draw.Color(76,19,0),new Draw.Color(76,47,38),
			new Draw.Color(255,127,0),new Draw.Color(255,191,127),new Draw.Color(204,102,0),new Draw.Color(204,153,102),new Draw.Color(153,76,0),new Draw.Color(153,114,76),new Draw.Color(127,63,0),new Draw.Color(127,95,63),new Draw.Color(76,38,0),new Draw.Color(76,57,38),
			new Draw.Color(255,191,0),new Draw.Color(255,223,127),new Draw.Color(204,153,0),new Draw.Color(204,178,102),new Draw.Color(153,114,0),new Draw.Color(153,133,76),new Draw.Color(127,95,0),new Draw.Color(127,111,63),new Draw.Color(76,57,0),new Draw.Color(76,66,38),
			new Draw.Color(255,255,0),new Draw.Color(255,255,127),new Draw.Color(204,204,0),new Draw.Color(204,204,102),new Draw.Color(153,153,0),new Draw.Color(153,153,76),new Draw.Color(127,127,0),new Draw.Color(127,127,63),new Draw.Color(76,76,0),new Draw.Color(76,76,38),
			new Draw.Color(191,255,0),new Draw.Color(223,255,127),new Draw.Color(153,204,0),new Draw.Color(178,204,102),new Draw.Color(114,153,0),new Draw.Color(133,153,76),new Draw.Color(95,127,0),new Draw.Color(111,127,63),new Draw.Color(57,76,0),new Draw.Color(66,76,38),
			new Draw.Color(127,255,0),new Draw.Color(191,255,127),new Draw.Color(102,204,0),new Draw.Color(153,204,102),new Draw.Color(76,153,0),new Draw.Color(114,153,76),new Draw.Color(63,127,0),new Draw.Color(95,127,63),new Draw.Color(38,76,0),new Draw.Color(57,76,38),
			new Draw.Color(63,255,0),new Draw.Color(159,255,127),new Draw.Color(51,204,0),new Draw.Color(127,204,102),new Draw.Color(38,153,0),new Draw.Color(95,153,76),new Draw.Color(31,127,0),new Draw.Color(79,127,63),new Draw.Color(19,76,0),new Draw.Color(47,76,38),
			new Draw.Color(0,255,0),new Draw.Color(127,255,127),new Draw.Color(0,204,0),new Draw.Color(102,204,102),new Draw.Color(0,153,0),new Draw.Color(76,153,76),new Draw.Color(0,127,0),new Draw.Color(63,127,63),new Draw.Color(0,76,0),new Draw.Color(38,76,38),
			new Draw.Color(0,255,63),new Draw.Color(127,255,159),new Draw.Color(0,204,51),new Draw.Color(102,204,127),new Draw.Color(0,153,38),new Draw.Color(76,153,95),new Draw.Color(0,127,31),new Draw.Color(63,127,79),new Draw.Color(0,76,19),new Draw.Color(38,76,47),
			new Draw.Color(0,255,127),new Draw.Color(127,255,191),new Draw.Color(0,204,102),new Draw.Color(102,204,153),new Draw.Color(0,153,76),new Draw.Color(76,153,114),new Draw.Color(0,127,63),new Draw.Color(63,127,95),new Draw.Color(0,76,38),new Draw.Color(38,76,57),
			new Draw.Color(0,255,191),new Draw.Color(127,255,223),new Draw.Color(0,204,153),new Draw.Color(102,204,178),new Draw.Color(0,153,114),new Draw.Color(76,153,133),new Draw.Color(0,127,95),new Draw.Color(63,127,111),new Draw.Color(0,76,57),new Draw.Color(38,76,66),
			new Draw.Color(0,255,255),new Draw.Color(127,255,255),new Draw.Color(0,204,204),new Draw.Color(102,204,204),new Draw.Color(0,153,153),new Draw.Color(76,153,153),new Draw.Color(0,127,127),new Draw.Color(63,127,127),new Draw.Color(0,76,76),new Draw.Color(38,76,76),
			new Draw.Color(0,191,255),new Draw.Color(127,223,255),new Draw.Color(0,153,204),new Draw.Color(102,178,204),new Draw.Color(0,114,153),new Draw.Color(76,133,153),new Draw.Color(0,95,127),new Draw.Color(63,111,127),new Draw.Color(0,57,76),new Draw.Color(38,66,76),
			new Draw.Color(0,127,255),new Draw.Color(127,191,255),new Draw.Color(0,102,204),new Draw.Color(102,153,204),new Draw.Color(0,76,153),new Draw.Color(76,114,153),new Draw.Color(0,63,127),new Draw.Color(63,95,127),new Draw.Color(0,38,76),new Draw.Color(38,57,76),
			new Draw.Color(0,63,255),new Draw.Color(127,159,255),new Draw.Color(0,51,204),new Draw.Color(102,127,204),new Draw.Color(0,38,153),new Draw.Color(76,95,153),new Draw.Color(0,31,127),new Draw.Color(63,79,127),new Draw.Color(0,19,76),new Draw.Color(38,47,76),
			new Draw.Color(0,0,255),new Draw.Color(127,127,255),new Draw.Color(0,0,204),new Draw.Color(102,102,204),new Draw.Color(0,0,153),new Draw.Color(76,76,153),new Draw.Color(0,0,127),new Draw.Color(63,63,127),new Draw.Color(0,0,76),new Draw.Color(38,38,76),
			new Draw.Color(63,0,255),new Draw.Color(159,127,255),new Draw.Color(51,0,204),new Draw.Color(127,102,204),new Draw.Color(38,0,153),new Draw.Color(95,76,153),new Draw.Color(31,0,127),new Draw.Color(79,63,127),new Draw.Color(19,0,76),new Draw.Color(47,38,76),
			new Draw.Color(127,0,255),new Draw.Color(191,127,255),new Draw.Color(102,0,204),new Draw.Color(153,102,204),new Draw.Color(76,0,153),new Draw.Color(114,76,153),new Draw.Color(63,0,127),new Draw.Color(95,63,127),new Draw.Color(38,0,76),new Draw.Color(57,38,76),
			new Draw.Color(191,0,255),new Draw.Color(223,127,255),new Draw.Color(153,0,204),new Draw.Color(178,102,204),new Draw.Color(114,0,153),new Draw.Color(133,76,153),new Draw.Color(95,0,127),new Draw.Color(111,63,127),new Draw.Color(57,0,76),new Draw.Color(66,38,76),
			new Draw.Color(255,0,255),new Draw.Color(255,127,255),new Draw.Color(204,0,204),new Draw.Color(204,102,204),new Draw.Color(153,0,153),new Draw.Color(153,76,153),new Draw.Color(127,0,127),new Draw.Color(127,63,127),new Draw.Color(76,0,76),new Draw.Color(76,38,76),
			new Draw.Color(255,0,191),new Draw.Color(255,127,223),new Draw.Color(204,0,153),new Draw.Color(204,102,178),new Draw.Color(153,0,114),new Draw.Color(153,76,133),new Draw.Color(127,0,95),new Draw.Color(127,63,111),new Draw.Color(76,0,57),new Draw.Color(76,38,66),
			new Draw.Color(255,0,127),new Draw.Color(255,127,191),new Draw.Color(204,0,102),new Draw.Color(204,102,153),new Draw.Color(153,0,76),new Draw.Color(153,76,114),new Draw.Color(127,0,63),new Draw.Color(127,63,95),new Draw.Color(76,0,38),new Draw.Color(76,38,57),
			new Draw.Color(255,0,63),new Draw.Color(255,127,159),new Draw.Color(204,0,51),new Draw.Color(204,102,127),new Draw.Color(153,0,38),new Draw.Color(153,76,95),new Draw.Color(127,0,31),new Draw.Color(127,63,79),new Draw.Color(76,0,19),new Draw.Color(76,38,47),
			new Draw.Color(51,51,51),new Draw.Color(91,91,91),new Draw.Color(132,132,132),new Draw.Color(173,173,173),new Draw.Color(214,214,214),				new Draw.Color(255,255,255),
		}; 
		/// <summary>
		/// There is no range check, so an index outside 0 to 255 throws IndexOutOfRangeException.
		/// An assignment changes only this instance's table.
		/// </summary>
		public Draw.Color this[int index]
        {
			get { return _table[index]; }
			set { _table[index] = value; }
		}
	}

}
