/*
 * Computes descriptive statistics for a list of doubles. Values come in through the constructor or
 * AddData, and Calc fills the read-only results in a fixed order: calc1 first, then calc2 using
 * Mean, calc3 sorting the list in place for the quartiles, calc4 using those quartiles, and calc5
 * using Mean and BiasedVariance. Until Calc succeeds every result is NaN, Standardization returns
 * NaN and IsOutlier throws. CsvOption only holds CSV settings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Symerix.Text;

namespace Symerix.Statistics {
	/// <summary>
	/// 統計の基本量を計算する
	/// </summary>
	public class Basic {
		/// <summary>算出済みフラグ</summary>
		public bool IsCalced { get; private set; } = false;
		/// <summary>データ個数</summary>
		public int Count { get; private set; } = 0;
		/// <summary>最小</summary>
		public double Min { get; private set; } = double.NaN;
		/// <summary>最大</summary>
		public double Max { get; private set; } = double.NaN;
		/// <summary>合計</summary>
		public double Total { get; private set; } = double.NaN;
		/// <summary>平均</summary>
		public double Mean { get; private set; } = double.NaN;
		/// <summary>分散(母分散)</summary>
		public double BiasedVariance { get; private set; } = double.NaN;
		/// <summary>分散(不偏分散)</summary>
		public double UnbiasedVariance { get; private set; } = double.NaN;
		/// <summary>標準偏差</summary>
		public double StandardDeviation { get; private set; } = double.NaN;
		/// <summary>第1四分位</summary>
		public double Quartile25 { get; private set; } = double.NaN;
		/// <summary>中央値</summary>
		public double Median { get; private set; } = double.NaN;
		/// <summary>第3四分位</summary>
		public double Quartile75 { get; private set; } = double.NaN;
		/// <summary>四分位値-短絡</summary>
		public double IqrMin { get; private set; } = double.NaN;
		/// <summary>四分位値-上端</summary>
		public double IqrMax { get; private set; } = double.NaN;
		/// <summary>歪度</summary>
		public double Skewness { get; private set; } = double.NaN;
		/// <summary>尖度</summary>
		public double Kurtosis { get; private set; } = double.NaN;
		/// <summary>数値の格納リスト</summary>
		private List<double> m_nums { get; set; } = new List<double>();

		/// <summary>
		/// 数値の範囲を取得
		/// </summary>
		public RangeD Range => (!double.IsNaN(Min) && !double.IsNaN(Max)) ? new RangeD(Min, Max) : null;

		/// <summary>
		/// 数値の幅を取得
		/// </summary>
		public double Width { get {
				// Range is null while Min or Max is NaN, so Width is NaN before Calc or for an
				// empty set.
				var range = Range;
				return (range != null) ? range.Width() : double.NaN;
			} }

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public Basic() { Clear(); }

		/// <summary>
		/// 数値群から算出
		/// </summary>
		/// <param name="vals">数値群</param>
		public Basic(params double[] vals) {
			// With no arguments Count stays 0 and every result stays NaN.
			Clear(); AddData(vals); Calc();
		}

		/// <summary>
		/// クリア
		/// </summary>
		public void Clear() {
			// Unlike clearResult, which AddData uses, this also drops the stored values.
			m_nums.Clear();
			IsCalced = false;
			clearResult();
		}

		/// <summary>
		/// 結果部分のクリア
		/// </summary>
		private void clearResult() {
			// IsCalced is not changed here; Clear sets it separately.
			Count = 0; Min = double.NaN; Max = double.NaN;
			Total = double.NaN; Mean = double.NaN;
			BiasedVariance = double.NaN; UnbiasedVariance = double.NaN; StandardDeviation = double.NaN;
			Quartile25 = double.NaN; Median = double.NaN; Quartile75 = double.NaN;
			IqrMin = double.NaN; IqrMax = double.NaN;
			Skewness = double.NaN; Kurtosis = double.NaN;
		}

		/// <summary>
		/// 標準化した値を取得する。算出されていない場合はnanを返す。
		/// </summary>
		/// <param name="val">検査値</param>
		/// <returns>標準化した値</returns>
		public double Standardization(double val) { return (!IsCalced) ? double.NaN : (val - Mean) / StandardDeviation; }

		/// <summary>
		/// 外れ値かどうかを判定する。算出していない場合は例外を投げる。
		/// </summary>
		/// <param name="val">検査値</param>
		/// <exception cref="Exception">algorithm error</exception>
		/// <returns>外れ値ならtrue</returns>
		public bool IsOutlier(double val) {
			// The fences are NaN before a successful Calc, so this throws instead of answering.
			if ( !IsCalced ) { throw new Exception("Mi.Statistics.Basic.IsOutlier"); }
			// The bounds are exclusive: a value equal to IqrMin or IqrMax is not an outlier.
			return (val < IqrMin || val > IqrMax);
		}

		/// <summary>
		/// 数値追加
		/// </summary>
		/// <param name="val">データ</param>
		public void AddData(double val) {
			// Adding a value to a calculated set resets Count to 0 and every result to NaN through
			// clearResult.
			if ( IsCalced ) { clearResult(); }
			m_nums.Add(val);
		}
		/// <summary>
		/// 数値追加
		/// </summary>
		/// <param name="vals">数値群</param>
		public void AddData(params double[] vals) {
			foreach(var val in vals) { AddData(val); }
		}

		/// <summary>
		/// 統計量の算出
		/// </summary>
		public void Calc() {
			if ( IsCalced ) { return; }
			clearResult();
			Count = m_nums.Count;
			// An empty set stops here with IsCalced false and every result NaN.
			if ( Count <= 0 ) { return; }
			calc1();
			calc2();
			calc3();
			calc4();
			calc5();
			IsCalced = true;
		}

		/// <summary>最小,最大,平均値</summary>
		private void calc1() {
			// Starting from the extreme doubles lets the first value replace both, and Count is at
			// least 1 here.
			Min = double.MaxValue; Max = double.MinValue;
			Total = 0.0;
			foreach(var c in m_nums) {
				if ( c < Min ) { Min = c; }
				if ( c > Max ) { Max = c; }
				Total += c;
			}
			Mean = Total / Count;
		}
		/// <summary>母分散、不偏分散、標準偏差</summary>
		private void calc2() {
			double ttl = 0;
			foreach(var c in m_nums) {
				double dif = c - Mean;
				ttl += dif * dif;
			} //for c
			// Example: for 1,2,3,4,5 Mean is 3 and the squared deviations sum to 10, so
			// BiasedVariance is 2 and UnbiasedVariance is 2.5. With Count 1 this is 0/0, so
			// UnbiasedVariance and StandardDeviation become NaN.
			BiasedVariance = ttl / Count;
			UnbiasedVariance = ttl / (Count - 1);
			StandardDeviation = Math.Sqrt(UnbiasedVariance);
		}
		/// <summary>第1四分位,中央値,第3四分位</summary>
		public void calc3() {
			// This sorts the stored list itself, and median_part depends on that order.
			m_nums.Sort();
			int iMin = 0;
			int iMax = Count - 1;
			bool flgEven = (Count % 2 == 0); // 偶数数データ数なら真

			Median = median_part(iMin, iMax);
			// For an odd Count the middle element belongs to neither half. Example: 1..5 gives
			// Median 3, Quartile25 1.5 from 1,2 and Quartile75 4.5 from 4,5. For 1..4 the results
			// are 2.5, 1.5 and 3.5.
			iMax = Count / 2 - 1;
			Quartile25 = median_part(iMin, iMax);
			iMin = flgEven ? Count / 2 : Count / 2 + 1;
			iMax = Count - 1;
			Quartile75 = median_part(iMin, iMax);
		}
		/// <summary>四分位値-短絡,四分位値-上端</summary>
		private void calc4() {
			// Each fence lies 1.5 times the interquartile range beyond its quartile and is then
			// clamped to Min or Max. For example, quartiles 1.5 and 4.5 give fences -3 and 9,
			// which are clamped to 1 and 5.
			double iqr = Quartile75 - Quartile25;
			IqrMin = Quartile25 - iqr * 1.5;
			if ( IqrMin < Min ) { IqrMin = Min; }
			IqrMax = Quartile75 + iqr * 1.5;
			if ( IqrMax > Max ) { IqrMax = Max; }
		}
		/// <summary>歪度,尖度</summary>
		private void calc5() {
			// 平均(Mean)
			// 分散（母集団）(BiasedVariance)
			// 母標準偏差(BiasedStandardDeviation)
			double ttlx = Mean;
			// This is the population standard deviation. If all values are equal it is 0, each
			// term becomes 0/0, and Skewness and Kurtosis end as NaN.
			double a = Math.Sqrt(BiasedVariance);
			double bo = Math.Pow(a, 3); //母集団の標準偏差の3乗
			double co = Math.Pow(a, 4); //母集団の標準偏差の4乗
			Skewness = 0; // 歪度
			Kurtosis = 0; // 尖度
			// Kurtosis is the fourth standardized moment with no 3 subtracted. For 1..5 the fourth
			// powers sum to 34, 34/5 = 6.8, s^4 = 4, so Kurtosis is 1.7 and Skewness is 0.
			foreach(var c in m_nums) {
				var tp = Math.Pow(c - ttlx, 3);	// 3乗和
				var tb = Count * bo;
				Skewness += tp / tb;

				var tk = Math.Pow(c - ttlx, 4);	// 4乗和
				var tc = Count * co;
				Kurtosis += tk / tc;
			}
		}

		/// <summary>
		/// 中央値算出
		/// </summary>
		/// <param name="minIdx">最小index</param>
		/// <param name="maxIdx">最大index</param>
		/// <returns>中央値</returns>
		public double median_part(int minIdx, int maxIdx) {
			// The range minIdx..maxIdx is inclusive and iMid is its upper middle. For 0..3, icou
			// is 4 and iMid is 2, so elements 1 and 2 are averaged; for 0..4 only element 2 is
			// used.
			int icou = maxIdx - minIdx + 1;
			bool flgEven = (icou % 2 == 0); // 数が偶数個？
			int iMid = minIdx + icou / 2; // 中央位置
			if ( flgEven != true ) { return m_nums[iMid]; }
			return (m_nums[iMid - 1] + m_nums[iMid]) / 2.0;
		}

	} //class

	/// <summary>
	/// csv用オプションクラス
	/// </summary>
	public class CsvOption {
		/// <summary>csvセパレータ</summary>
		public char Separator { get; set; } = ',';
		/// <summary>改行文字</summary>
		public string Newline { get; set; } = Environment.NewLine;
		/// <summary>nullチェック</summary>
		public bool FlgEnableNull { get; set; } = false;
		/// <summary>列幅を大きさに合わせて可変にする</summary>
		public bool FlgResizeColumn { get; set; } = true;
		/// <summary>ヘッダーラインを指定(1から)行ずつ表示させる.ないなら-1</summary>
		public int Headerline { get; set; } = -1;
		/// <summary>Skipファイルのロード時に先頭からスキップする行数</summary>
		public int Skipline { get; set; } = 0;
		/// <summary>Shift-JISを使うなら真</summary>
		public bool FlgShiftJis { get; set; } = false;
	} //class

} //namespace
