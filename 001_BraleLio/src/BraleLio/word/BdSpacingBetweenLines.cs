/*
 * Holds a paragraph's line spacing, its space before in lines and its space after in points, and
 * converts them to a SpacingBetweenLines element. A line height of 0 and -1 for the other two mean
 * the value is not set. Build returns null when nothing is set. The values can be written from
 * outside but are read only inside this class.
 */
namespace BraleLio {
	using System;
	using DocumentFormat.OpenXml;
	using DocumentFormat.OpenXml.Validation;
	using W = DocumentFormat.OpenXml.Wordprocessing;

	/// <summary>
	/// 段落の行間設定
	/// </summary>
	public class BdSpacingBetweenLines : ICloneable {
		public float LineHeight { private get; set; } = 0.0f;
		public W.LineSpacingRuleValues LineRule { get; set; } = W.LineSpacingRuleValues.Auto;
		public float BeforeLines { private get; set; } = -1;
		public float AfterPoint { private get; set; } = -1;

		/// <summary>
		/// True only when every value still holds its default, so the true result means nothing was
		/// set.
		/// </summary>
		public bool IsChange { 
			get {
				if ( LineHeight != 0.0f ) {
					return false;
				}
				if ( LineRule != W.LineSpacingRuleValues.Auto ) {
					return false;
				}
				if ( BeforeLines != -1 ) {
					return false;
				}
				if ( AfterPoint != -1 ) {
					return false;
				}
				return true;
			}	
		}

		public object Clone() {
			return new BdSpacingBetweenLines() {
				LineHeight = this.LineHeight,
				LineRule = this.LineRule,
				BeforeLines = this.BeforeLines,
				AfterPoint = this.AfterPoint,
			};
		}

		/// <summary>
		/// 使用量ファクトリに変換
		/// </summary>
		/// <returns></returns>
		public W.SpacingBetweenLines Build() {
			var spac = new W.SpacingBetweenLines();
			bool isSet = false;

			// 行幅指定
			if ( LineRule != W.LineSpacingRuleValues.Auto && LineHeight > 0.0f ) {
				spac.Line = string.Format( "{0:F0}", LineHeight * 20 );
				spac.LineRule = LineRule;
				isSet = true;
			}

			if ( BeforeLines >= 0.0f ) {
				// Counted in hundredths of a line, e.g. 1.5 lines becomes 150.
				spac.BeforeLines = (Int32)( BeforeLines * 100.0f );
				isSet = true;
			}

			if ( AfterPoint >= 0.0f ) {
				// Written in twentieths of a point, e.g. 6 points becomes "120".
				spac.After = string.Format( "{0:F0}", AfterPoint * 20.0f );
				isSet = true;
			}

			if ( ! isSet ) {
				return null;
			}
			return spac;
		}
	}
}
