/*
 * Holds a three-level price table: a list of classes, each holding types, each holding items with
 * unit, condition, unit price and per-day figure. Lookups by position or by name walk class, then
 * type, then item, and copy the found values into a new PrRow. Text rows are parsed one at a time
 * by ImportLine into a throwaway one-entry table, and Integrate then merges that table into the
 * main list by class name. SetDefault and ImportCsv both use this parse-then-merge path. The
 * binary formats write a class count followed by each class, and the readers expect that same
 * order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;

namespace ElroRex.Estimate {
public class UnitPriceList : List<UpClass>, ICloneable
{
	public UnitPriceList() : base() {}

	/// <summary>
	/// Folds each class's hash into the running value with a tuple hash, so the result depends on
	/// the order of the classes. An empty list returns the seed unchanged.
	/// </summary>
	public override int GetHashCode()
	{
		var ret = -542545746;
		foreach ( var cls in this ) ret = (ret,cls).GetHashCode();
		return ret;
	}

	/// <summary>
	/// Builds a new list from UpClass.Clone results, so adding or removing classes in the copy
	/// leaves this list untouched.
	/// </summary>
	public object Clone()
	{
		var ret = new UnitPriceList();
		foreach ( var cls in this ) ret.Add((UpClass)cls.Clone());
		return ret;
	}

	/// <summary>
	/// Joins the class strings with "/" inside the braces. For two classes A and B the result is
	/// the prefix, then "{", then A's text, then "/", then B's text, then "}".
	/// </summary>
	public override string ToString()
	{
		var ret = "見積単価表{";
		bool first = true;
		foreach ( var upc in this ) {
			if ( !first ) ret += "/";
			else first = false;
			ret += upc.ToString();
		}
		return ret + "}";
	}

	/// <summary>
	/// Returns null as soon as any index is out of range, checked level by level, so the caller
	/// never sees a partly filled row. For example, classIdx equal to Count gives null before the
	/// type index is even looked at.
	/// </summary>
	public PrRow GetUnitRow(int classIdx, int typeIdx, int itemIdx)
	{
		var ret = new PrRow(EprRowKind.Item);
		if ( classIdx<0 || classIdx>=Count ) return null;
		var upc = this[classIdx];
		ret.ClassName = upc.ClassName;
		if ( typeIdx<0 || typeIdx>=upc.Count ) return null;
		var upt = upc[typeIdx];
		ret.TypeName = upt.TypeName;
		if ( itemIdx<0 || itemIdx>=upt.Count ) return null;
		var upi = upt[itemIdx];
		ret.ItemName = upi.ItemName;
		ret.Unit = upi.Unit;
		ret.UnitPrice = upi.UnitPrice;
		ret.Parday = upi.Parday;
		return ret;
	}

	/// <summary>
	/// Never returns null, unlike GetUnitRow. When the class, type or item is missing, the caller
	/// gets a row that carries only the three names, with Unit, UnitPrice and Parday left at
	/// whatever PrRow sets by default. condition must not be null, because its Length is read.
	/// </summary>
	public PrRow GetRow(string className, string typeName,
		string itemName, string condition = "")
	{
		var ret = new PrRow(EprRowKind.Item);
		ret.ClassName = className;
		ret.TypeName = typeName;
		ret.ItemName = itemName;
		var upc = GetClass(className);
		if ( upc==null ) return ret;
		var upt = upc.GetType(typeName);
		if ( upt==null ) return ret;
		UpItem upi = null;
		// A non-empty condition picks the item through GetItemWithCond, which matters where rows
		// differ only by condition, such as the two rows per size in SetDefault. An empty
		// condition uses the plain name lookup.
		if ( condition.Length>0 ) upi = upt.GetItemWithCond(itemName,condition);
		else upi = upt.GetItem(itemName);
		if ( upi==null ) return ret;
		// string.Copy gives the row its own string instance, separate from the one held by the
		// table item.
		ret.Unit = string.Copy(upi.Unit);
		ret.UnitPrice = upi.UnitPrice;
		ret.Parday = upi.Parday;
		return ret;
	}

	/// <summary>
	/// Linear scan with ordinal string equality, where the first class with a matching name wins.
	/// Returns null when no class matches.
	/// </summary>
	public UpClass GetClass(string csname)
	{
		foreach ( var upc in this ) if ( upc.ClassName==csname ) return upc;
		return null;
	}

	/// <summary>
	/// Null when the class is absent; otherwise whatever the class's own type lookup returns.
	/// </summary>
	public UpType GetType(string csname, string tpname)
	{
		var upc = GetClass(csname);
		if ( upc==null ) return null;
		return upc.GetType(tpname);
	}

	public UpItem GetItem(string csname, string tpname, string imname)
	{
		var upt = GetType(csname,tpname);
		if ( upt==null ) return null;
		return upt.GetItem(imname);
	}

	/// <summary>
	/// Expects exactly three tab-separated fields: class, type and item. For example, "A\tB\tC"
	/// resolves like GetItem("A","B","C"), while two or four fields return null. This is not the
	/// seven-field layout that ImportLine reads.
	/// </summary>
	public UpItem GetItem(string line)
	{
		var sa = line.Split('\t');
		if ( sa.Length!=3 ) return null;
		return GetItem(sa[0],sa[1],sa[2]);
	}

	/// <summary>
	/// When a class with the same name exists, each of wrk's types is merged into it through
	/// UpClass.Integrate and the method stops at that first match. Otherwise wrk itself is
	/// appended, not a copy, so it becomes owned by this list.
	/// </summary>
	public void Integrate(UpClass wrk)
	{
		foreach ( var upc in this ) if ( upc.ClassName==wrk.ClassName ) {
			foreach ( var upt in wrk ) upc.Integrate(upt);
			return;
		}
		Add(wrk);
	}

	/// <summary>
	/// Merges class by class, so classes from table that are not already present are added by
	/// reference.
	/// </summary>
	public void Integrate(UnitPriceList table)
	{
		foreach ( var cls in table ) this.Integrate(cls);
	}

	/// <summary>
	/// Replaces the contents with the built-in rows. Each row has seven tab-separated fields in
	/// ImportLine's order: class, type, item, unit, condition, price and per-day. Rows that end in
	/// "\t" still split into seven fields with an empty last one, so Parday.FromText receives ""
	/// rather than taking the six-field branch.
	/// </summary>
	public void SetDefault()
	{
		string[] sa = new string[]{
"基礎工\t重力式擁壁\t重力式擁壁\tm3\t2m以上5m以下\t62000\t6.3",
"基礎工\t重力式擁壁\t重力式擁壁\tm3\t1mを超え2m未満\t72000\t4.5",
"基礎工\t掘削(円柱基礎)\tアースオーガ N≧20\t本\t\t135000\t2.3",
"基礎工\t床掘(連続基礎)\t小規模土工\tm3\t\t2300\t32",
"基礎工\t床掘(直接基礎)\t小規模土工\tm3\t\t2300\t32",
"基礎工\t型枠工\t小型構造物\tm2\t\t9500\t15",
"基礎工\tコンクリート工\t小型構造物24-12-25\tm3\t\t25500\t6",
"土工\t残土運搬\tダンプトラック(4t積)\tm3\t\t3100\t",
"土工\t残土処分\t残土処分\tt\t\t5000\t",
"土工\t床堀\tバックホウ0.28(0.2)m3\tm3\t\t2300\t32",
"土工\t埋戻\tバックホウ0.28(0.2)m3\tm3\t\t4100\t40",
"落石防護柵工\t中間支柱設置\t柵高 1.500m\t本\t\t32300\t49",
"落石防護柵工\t中間支柱設置\t柵高 2.000m\t本\t\t39200\t40",
"落石防護柵工\t中間支柱設置\t柵高 2.500m\t本\t\t49400\t25",
"落石防護柵工\t中間支柱設置\t柵高 3.000m\t本\t\t57700\t21",
"落石防護柵工\t中間支柱設置\t柵高 3.500m\t本\t\t66000\t17",
"落石防護柵工\t中間支柱設置\t柵高 4.000m\t本\t\t153000\t15",
"落石防護柵工\t端末支柱設置\t柵高 1.500m\t本\t\t166000\t49",
"落石防護柵工\t端末支柱設置\t柵高 2.000m\t本\t\t214000\t40",
"落石防護柵工\t端末支柱設置\t柵高 2.500m\t本\t\t287000\t25",
"落石防護柵工\t端末支柱設置\t柵高 3.000m\t本\t\t350000\t21",
"落石防護柵工\t端末支柱設置\t柵高 3.500m\t本\t\t393000\t17",
"落石防護柵工\t端末支柱設置\t柵高 4.000m\t本\t\t472000\t15",
"落石防護柵工\tロープ・金網設置\t柵高 1.500m 標準型\tm\t\t11900\t20",
"落石防護柵工\tロープ・金網設置\t柵高 2.000m 標準型\tm\t\t16200\t15",
"落石防護柵工\tロープ・金網設置\t柵高 2.500m 標準型\tm\t\t20000\t10",
"落石防護柵工\tロープ・金網設置\t柵高 3.000m 標準型\tm\t\t24100\t9",
"落石防護柵工\tロープ・金網設置\t柵高 3.500m 標準型\tm\t\t28900\t8",
"落石防護柵工\tロープ・金網設置\t柵高 4.000m 標準型\tm\t\t33600\t6",
"落石防護柵工\tロープ・金網設置\t柵高 1.500m 耐雪型\tm\t\t23600\t15",
"落石防護柵工\tロープ・金網設置\t柵高 2.000m 耐雪型\tm\t\t28700\t12",
"落石防護柵工\tロープ・金網設置\t柵高 2.500m 耐雪型\tm\t\t32700\t8",
"落石防護柵工\tロープ・金網設置\t柵高 3.000m 耐雪型\tm\t\t36800\t7",
"落石防護網工\t金網・ロープ設置\t線径2.6mm\tm2\t500m2以上\t5100\t130",
"落石防護網工\t金網・ロープ設置\t線径2.6mm\tm2\t500m2未満\t5700\t130",
"落石防護網工\t金網・ロープ設置\t線径3.2mm\tm2\t500m2以上\t6400\t110",
"落石防護網工\t金網・ロープ設置\t線径3.2mm\tm2\t500m2未満\t7100\t110",
"落石防護網工\t金網・ロープ設置\t線径4.0mm\tm2\t500m2以上\t8200\t90",
"落石防護網工\t金網・ロープ設置\t線径4.0mm\tm2\t500m2未満\t9100\t90",
"落石防護網工\t金網・ロープ設置\t線径5.0mm\tm2\t500m2以上\t10900\t75",
"落石防護網工\t金網・ロープ設置\t線径5.0mm\tm2\t500m2未満\t12000\t75",
"落石防護網工\tアンカー設置\tD22(M20)×1000\t箇所\t500m2以上\t21800\t15",
"落石防護網工\tアンカー設置\tD22(M20)×1000\t箇所\t500m2未満\t24000\t15",
"落石防護網工\tアンカー設置\tD25(M24)×1000\t箇所\t500m2以上\t23000\t15",
"落石防護網工\tアンカー設置\tD25(M24)×1000\t箇所\t500m2未満\t25300\t15",
"落石防護網工\tアンカー設置\tD29(M27)×1000\t箇所\t500m2以上\t24200\t15",
"落石防護網工\tアンカー設置\tD29(M27)×1000\t箇所\t500m2未満\t27000\t15",
"落石防護網工\tアンカー設置\tD32(M30)×1000\t箇所\t500m2以上\t26200\t15",
"落石防護網工\tアンカー設置\tD32(M30)×1000\t箇所\t500m2未満\t28900\t15",
"落石防護網工\tアンカー設置\tD38(M36)×1400\t箇所\t500m2以上\t81630\t5",
"落石防護網工\tアンカー設置\tD38(M36)×1400\t箇所\t500m2未満\t81630\t5",
"落石防護網工\tアンカー設置\tφ38×1200\t箇所\t500m2以上\t69520\t6",
"落石防護網工\tアンカー設置\tφ38×1200\t箇所\t500m2未満\t69520\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mmB\t箇所\t500m2以上\t68100\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mmB\t箇所\t500m2未満\t75000\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mm\t箇所\t500m2以上\t68100\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mm\t箇所\t500m2未満\t75000\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)2000mm\t箇所\t500m2以上\t81400\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(プレート羽付)2000mm\t箇所\t500m2未満\t89600\t6",
"落石防護網工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)1500mm\t箇所\t500m2以上\t104000\t4",
"落石防護網工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)1500mm\t箇所\t500m2未満\t114400\t4",
"落石防護網工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)2000mm\t箇所\t500m2以上\t115000\t4",
"落石防護網工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)2000mm\t箇所\t500m2未満\t126500\t4",
"落石防護網工\t支柱設置\t岩盤用支柱高2.0m\t箇所\t500m2以上\t97500\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高2.0m\t箇所\t500m2未満\t107300\t6",
"落石防護網工\t支柱設置\t土中用支柱高2.0m\t箇所\t500m2以上\t102400\t6",
"落石防護網工\t支柱設置\t土中用支柱高2.0m\t箇所\t500m2未満\t112700\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高2.5m\t箇所\t500m2以上\t102000\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高2.5m\t箇所\t500m2未満\t112200\t6",
"落石防護網工\t支柱設置\t土中用支柱高2.5m\t箇所\t500m2以上\t107100\t6",
"落石防護網工\t支柱設置\t土中用支柱高2.5m\t箇所\t500m2未満\t117900\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高3.0m\t箇所\t500m2以上\t107000\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高3.0m\t箇所\t500m2未満\t117700\t6",
"落石防護網工\t支柱設置\t土中用支柱高3.0m\t箇所\t500m2以上\t112400\t6",
"落石防護網工\t支柱設置\t土中用支柱高3.0m\t箇所\t500m2未満\t123600\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高3.5m\t箇所\t500m2以上\t111000\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高3.5m\t箇所\t500m2未満\t122100\t6",
"落石防護網工\t支柱設置\t土中用支柱高3.5m\t箇所\t500m2以上\t116600\t6",
"落石防護網工\t支柱設置\t土中用支柱高3.5m\t箇所\t500m2未満\t128300\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高4.0m\t箇所\t500m2以上\t114000\t6",
"落石防護網工\t支柱設置\t岩盤用支柱高4.0m\t箇所\t500m2未満\t125400\t6",
"落石防護網工\t支柱設置\t土中用支柱高4.0m\t箇所\t500m2以上\t119700\t6",
"落石防護網工\t支柱設置\t土中用支柱高4.0m\t箇所\t500m2未満\t131700\t6",
"ワイヤロープ掛工\tワイヤロープ\t3×7 G/O 12φ\tm\t\t540\t",
"ワイヤロープ掛工\tワイヤロープ\t3×7 G/O 14φ\tm\t\t660\t",
"ワイヤロープ掛工\tワイヤロープ\t3×7 G/O 16φ\tm\t\t830\t",
"ワイヤロープ掛工\tワイヤロープ\t3×7 G/O 18φ\tm\t\t1010\t",
"ワイヤロープ掛工\t巻付グリップ\t12φ用-800\t本\t\t2750\t",
"ワイヤロープ掛工\t巻付グリップ\t12φ用-975\t本\t\t3170\t",
"ワイヤロープ掛工\t巻付グリップ\t14φ用-1100\t本\t\t2970\t",
"ワイヤロープ掛工\t巻付グリップ\t14φ用-1280\t本\t\t3360\t",
"ワイヤロープ掛工\t巻付グリップ\t16φ用-1200\t本\t\t3360\t",
"ワイヤロープ掛工\t巻付グリップ\t16φ用-1385\t本\t\t4540\t",
"ワイヤロープ掛工\t巻付グリップ\t18φ用-1350\t本\t\t4970\t",
"ワイヤロープ掛工\t巻付グリップ\t18φ用-1560\t本\t\t6400\t",
"ワイヤロープ掛工\tクロスクリップ\t(小)3.2t×60×60\t個\t\t1190\t",
"ワイヤロープ掛工\tクロスクリップ\t(大)4.5t×75×60\t個\t\t1310\t",
"ワイヤロープ掛工\tターンバックル\t22φ×325\t個\t\t6300\t",
"ワイヤロープ掛工\tターンバックル\t25φ×350\t個\t\t9000\t",
"ワイヤロープ掛工\tターンバックル取付金具\t(小)岩部用\t個\t\t2910\t",
"ワイヤロープ掛工\tターンバックル取付金具\t(大)土中部用\t個\t\t4480\t",
"ワイヤロープ掛工\t岩部アンカー\tD22(M20)×1000\t本\t\t8400\t",
"ワイヤロープ掛工\t岩部アンカー\tD25(M24)×1000\t本\t\t11200\t",
"ワイヤロープ掛工\t岩部アンカー\tD29(M27)×1000\t本\t\t12400\t",
"ワイヤロープ掛工\t岩部アンカー\tD32(M30)×1000\t本\t\t15800\t",
"ワイヤロープ掛工\t岩部アンカー\tD38(M36)×1400\t本\t\t34100\t",
"ワイヤロープ掛工\t岩部アンカー\tφ38×1200\t本\t\t33600\t",
"ワイヤロープ掛工\t土中部アンカー\t高耐力アンカー(プレート羽付)1500mmB\t本\t\t46900\t",
"ワイヤロープ掛工\t土中部アンカー\t高耐力アンカー(プレート羽付)1500mm\t本\t\t46900\t",
"ワイヤロープ掛工\t土中部アンカー\t高耐力アンカー(プレート羽付)2000mm\t本\t\t53000\t",
"ワイヤロープ掛工\t土中部アンカー\t高耐力アンカー(溝型鋼羽付)1500mm\t本\t\t62100\t",
"ワイヤロープ掛工\t土中部アンカー\t高耐力アンカー(溝型鋼羽付)2000mm\t本\t\t67800\t",
"ワイヤロープ掛工\tロープ設置\t3×7 G/O 12φ\tm\t\t1994\t100",
"ワイヤロープ掛工\tロープ設置\t3×7 G/O 14φ\tm\t\t2328\t86",
"ワイヤロープ掛工\tロープ設置\t3×7 G/O 16φ\tm\t\t2662\t75",
"ワイヤロープ掛工\tロープ設置\t3×7 G/O 18φ\tm\t\t2996\t67",
"ワイヤロープ掛工\tアンカー設置\tD22(M20)×1000\t本\t\t17040\t13",
"ワイヤロープ掛工\tアンカー設置\tD25(M24)×1000\t本\t\t18840\t11",
"ワイヤロープ掛工\tアンカー設置\tD29(M27)×1000\t本\t\t21300\t10",
"ワイヤロープ掛工\tアンカー設置\tD32(M30)×1000\t本\t\t24890\t9",
"ワイヤロープ掛工\tアンカー設置\tD38(M36)×1400\t本\t\t47530\t5",
"ワイヤロープ掛工\tアンカー設置\tφ38×1200\t本\t\t35920\t6",
"ワイヤロープ掛工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mmB\t本\t\t37300\t6",
"ワイヤロープ掛工\tアンカー設置\t高耐力アンカー(プレート羽付)1500mm\t本\t\t37300\t6",
"ワイヤロープ掛工\tアンカー設置\t高耐力アンカー(プレート羽付)2000mm\t本\t\t48470\t5",
"ワイヤロープ掛工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)1500mm\t本\t\t67000\t3",
"ワイヤロープ掛工\tアンカー設置\t高耐力アンカー(溝型鋼羽付)2000mm\t本\t\t74370\t3",
"プラスネット工\tロープ\t3×7 G/O 12φ\tm\t\t540\t",
"プラスネット工\tロープ\t3×7 G/O 14φ\tm\t\t660\t",
"プラスネット工\tロープ\t3×7 ZA/O 12φ\tm\t\t540\t",
"プラスネット工\tロープ\t3×7 ZA/O 14φ\tm\t\t660\t",
"プラスネット工\tロープ\tTF3×7 G/O 12φ\tm\t\t750\t",
"プラスネット工\tロープ\tTF3×7 G/O 14φ\tm\t\t900\t",
"プラスネット工\t巻付グリップ\t12φ用-800\t本\t\t2750\t",
"プラスネット工\t巻付グリップ\t14φ用-1100\t本\t\t2970\t",
"プラスネット工\t巻付グリップ\t12φ用-800ZA\t本\t\t2890\t",
"プラスネット工\t巻付グリップ\t14φ用-1100ZA\t本\t\t3130\t",
"プラスネット工\t巻付グリップ\t12φ用-1000TF\t本\t\t3120\t",
"プラスネット工\t巻付グリップ\t14φ用-1300TF\t本\t\t3300\t",
"プラスネット工\tアンカー\tD25(M24)×1000\t本\t\t10700\t",
"プラスネット工\tアンカー\tD22(M20)×1000\t本\t\t7290\t",
"プラスネット工\tアンカー\tD25(M24)×1000TF\t本\t\t15200\t",
"プラスネット工\tアンカー\tD22(M20)×1000TF\t本\t\t11500\t",
"プラスネット工\t特殊アンカー\t土被り部特殊アンカー12P\t本\t\t49900\t",
"プラスネット工\t特殊アンカー\t土被り部特殊アンカー12PTF\t本\t\t57600\t",
"プラスネット工\t特殊アンカー\t土被り部特殊アンカー14P\t本\t\t52400\t",
"プラスネット工\t特殊アンカー\t土被り部特殊アンカー14PTF\t本\t\t61100\t",
"プラスネット工\t特殊アンカー\t土砂部特殊アンカー12P\t本\t\t53600\t",
"プラスネット工\t特殊アンカー\t土砂部特殊アンカー12PTF\t本\t\t61400\t",
"プラスネット工\t特殊アンカー\t土砂部特殊アンカー14P\t本\t\t55300\t",
"プラスネット工\t特殊アンカー\t土砂部特殊アンカー14PTF\t本\t\t65900\t",
"プラスネット工\t十字アンカーグリップ\t50×95\t個\t\t2330\t",
"プラスネット工\t十字アンカーグリップ\t50×95TF\t個\t\t3760\t",
"プラスネット工\t十字アンカーグリップ\t70×102\t個\t\t3980\t",
"プラスネット工\t十字アンカーグリップ\t70×102TF\t個\t\t5800\t",
"プラスネット工\tＶクリップ\t(小)3.2t×92\t個\t\t1050\t",
"プラスネット工\tＶクリップ\t(大)4.0t×109\t個\t\t1160\t",
"プラスネット工\tＶクリップ\t(小)3.2t×92TF\t個\t\t1050\t",
"プラスネット工\tＶクリップ\t(大)4.0t×109TF\t個\t\t1160\t",
"プラスネット工\t金網\t3.2φ×50×50\tm2\t\t2010\t",
"プラスネット工\t金網\t3.2φ×50×50ZA\tm2\t\t2460\t",
"プラスネット工\t金網\t3.2φ×50×50TF\tm2\t\t2860\t",
"プラスネット工\t結合コイル\t3.2φ×50×300\t個\t\t460\t",
"プラスネット工\t結合コイル\t3.2φ×50×300ZA\t個\t\t470\t",
"プラスネット工\t結合コイル\t3.2φ×50×300TF\t個\t\t480\t",
"プラスネット工\t架設費\t斜面整理工\tm2\t\t1096\t188",
"プラスネット工\t架設費\tワイヤロープ張り工\tm\t3×7 12φ\t1994\t100",
"プラスネット工\t架設費\tワイヤロープ張り工\tm\t3×7 14φ\t2328\t86",
"プラスネット工\t架設費\t岩部アンカー設置工\t本\t12型\t17040\t13",
"プラスネット工\t架設費\t岩部アンカー設置工\t本\t14型\t18840\t11",
"プラスネット工\t架設費\t十字アンカーグリップ取付工\t本\t\t334\t600",
"プラスネット工\t架設費\t現場内小運搬費\tm2\t\t447\t448",
"プラスネット工\t架設費\t金網設置\tm2\t\t1994\t100",
"ロープネット工\tロープ\t3×7 G/O 12φ\tm\t\t540\t",
"ロープネット工\tロープ\t3×7 G/O 14φ\tm\t\t660\t",
"ロープネット工\tロープ\t3×7 ZA/O 12φ\tm\t\t540\t",
"ロープネット工\tロープ\t3×7 ZA/O 14φ\tm\t\t660\t",
"ロープネット工\tロープ\tTF3×7 G/O 12φ\tm\t\t750\t",
"ロープネット工\tロープ\tTF3×7 G/O 14φ\tm\t\t900\t",
"ロープネット工\t巻付グリップ\t12φ用-800\t本\t\t2750\t",
"ロープネット工\t巻付グリップ\t14φ用-1100\t本\t\t2970\t",
"ロープネット工\t巻付グリップ\t12φ用-800ZA\t本\t\t2890\t",
"ロープネット工\t巻付グリップ\t14φ用-1100ZA\t本\t\t3130\t",
"ロープネット工\t巻付グリップ\t12φ用-1000TF\t本\t\t3120\t",
"ロープネット工\t巻付グリップ\t14φ用-1300TF\t本\t\t3300\t",
"ロープネット工\t岩部アンカーA\tD22(M20)×1000\t本\t\t7470\t",
"ロープネット工\t岩部アンカーA\tD22(M20)×1000TF\t本\t\t12000\t",
"ロープネット工\t岩部アンカーA\tD25(M24)×1000\t本\t\t11200\t",
"ロープネット工\t岩部アンカーA\tD25(M24)×1000TF\t本\t\t16100\t",
"ロープネット工\t岩部アンカーB\tD22(M20)×1000\t本\t\t7290\t",
"ロープネット工\t岩部アンカーB\tD22(M20)×1000TF\t本\t\t11500\t",
"ロープネット工\t岩部アンカーB\tD25(M24)×1000\t本\t\t10700\t",
"ロープネット工\t岩部アンカーB\tD25(M24)×1000TF\t本\t\t15200\t",
"ロープネット工\t十字グリップ\t50×95\t個\t\t2600\t",
"ロープネット工\t十字グリップ\t50×95TF\t個\t\t4060\t",
"ロープネット工\t十字グリップ\t70×102\t個\t\t4260\t",
"ロープネット工\t十字グリップ\t70×102TF\t個\t\t6000\t",
"ロープネット工\t十字アンカーグリップ\t50×95\t個\t\t2330\t",
"ロープネット工\t十字アンカーグリップ\t50×95TF\t個\t\t3760\t",
"ロープネット工\t十字アンカーグリップ\t70×102\t個\t\t3980\t",
"ロープネット工\t十字アンカーグリップ\t70×102TF\t個\t\t5800\t",
"ロープネット工\tＶクリップ\t(小)3.2t×92\t個\t\t1050\t",
"ロープネット工\tＶクリップ\t(大)4.0t×109\t個\t\t1160\t",
"ロープネット工\tＶクリップ\t(小)3.2t×92TF\t個\t\t1920\t",
"ロープネット工\tＶクリップ\t(大)4.0t×109TF\t個\t\t2290\t",
"ロープネット工\t金網\t3.2φ×50×50\tm2\t\t2010\t",
"ロープネット工\t金網\t3.2φ×50×50ZA\tm2\t\t2460\t",
"ロープネット工\t金網\t3.2φ×50×50TF\tm2\t\t2860\t",
"ロープネット工\t結合コイル\t3.2φ×50×300\t個\t\t460\t",
"ロープネット工\t結合コイル\t3.2φ×50×300ZA\t個\t\t470\t",
"ロープネット工\t結合コイル\t3.2φ×50×300TF\t個\t\t480\t",
"ロープネット工\t架設費\t斜面整理工\tm2\t\t1096\t188",
"ロープネット工\t架設費\tワイヤロープ張り工\tm\t3×7 12φ\t1994\t100",
"ロープネット工\t架設費\tワイヤロープ張り工\tm\t3×7 14φ\t2328\t87",
"ロープネット工\t架設費\t岩部アンカーA・B設置\t本\t12型\t17040\t13",
"ロープネット工\t架設費\t岩部アンカーA・B設置\t本\t14型\t18840\t11",
"ロープネット工\t架設費\t十字(アンカー)グリップ取付\t本\t\t334\t600",
"ロープネット工\t架設費\t現場内小運搬費\tm2\t\t447\t448",
"ロープネット工\t架設費\t金網設置\tm2\t\t1994\t100",
"構造物とりこわし工\t無筋構造物\t人力施工 制約無 昼\tm3\t\t38610\t6",
"構造物とりこわし工\t静的破砕剤\t軟岩\tm3\t\t66000\t5",
"構造物とりこわし工\t静的破砕剤\t中硬岩\tm3\t\t102000\t3",
"構造物とりこわし工\t静的破砕剤\t硬岩\tm3\t\t181000\t2",
"仮設工\t仮設費\tモノレール架設・撤去\tm\t100mを超え200m未満\t27000\t28",
"仮設工\t仮設費\tロープ・金網設置\t個\t\t100000\t",
"仮設工\t仮設費\t現場内小運搬費\tm3\t20m以下\t5500\t5",
"仮設工\t仮設費\tモノレール運搬\tt\t100mを超え200m未満\t41000\t3.3",
"仮設工\t仮設費\t土砂等運搬\tm3\t\t4100\t",
"仮設工\t仮設費\t処分費\tm3\t\t6000\t",
		};
		// Clearing first keeps repeated calls from piling the defaults onto existing entries.
		this.Clear();
		foreach ( var ln in sa ) {
			// A fresh table is needed for each row because ImportLine clears its target. Integrate
			// then folds rows that share class and type names into one class and type, in order of
			// first appearance.
			var uwb = new UnitPriceList();
			uwb.ImportLine(ln);
			this.Integrate(uwb);
		}
	}

	/// <summary>
	/// Layout is the Int32 class count followed by each class's own Save data. Load reads it back
	/// in the same order.
	/// </summary>
	public void Save(BinaryWriter bw)
	{
		bw.Write(this.Count); foreach ( var utc in this ) utc.Save(bw);
	}

	/// <summary>
	/// Replaces the contents. The version number is passed unchanged to each class so it can pick
	/// its layout. A count of zero, or a negative one, leaves the list empty.
	/// </summary>
	public void Load(BinaryReader br, int ver)
	{
		this.Clear();
		int n = br.ReadInt32();
		for ( int i=0; i<n; ++i ) {
			var utc = new UpClass();
			utc.Load(br,ver);
			this.Add(utc);
		}
	}

	/// <summary>
	/// Same count-then-classes layout as Save, but through each class's ExportBin. ImportBin is the
	/// matching reader.
	/// </summary>
	public void ExportBin(BinaryWriter bw)
	{
		bw.Write(this.Count); foreach ( var utc in this ) utc.ExportBin(bw);
	}

	/// <summary>
	/// Clears, reads the count, then builds each class from the stream, passing excver through to
	/// each one.
	/// </summary>
	public void ImportBin(BinaryReader br, int excver)
	{
		this.Clear();
		int n = br.ReadInt32();
		for ( int i=0; i<n; ++i ) {
			var utc = new UpClass();
			utc.ImportBin(br,excver);
			this.Add(utc);
		}
	}

	/// <summary>
	/// Writes a header line, then one line per item by flattening the three levels, so class and
	/// type names repeat on every line. Fields are tab-separated in the order ImportLine reads,
	/// which lets ImportCsv rebuild the table by merging rows again.
	/// </summary>
	public void ExportCsv(StreamWriter sw)
	{
		sw.WriteLine("工種名\t種別名\t規格名\t単位\t条件\t単価\t日当り");
		foreach ( var utc in this ) foreach ( var utt in utc )
			foreach ( var uti in utt ) {
				var s2 = string.Empty;
				s2 += utc.ClassName;
				s2 += "\t" + utt.TypeName;
				s2 += "\t" + uti.ItemName;
				s2 += "\t" + uti.Unit;
				s2 += "\t" + uti.Condition;
				s2 += "\t" + PmEstimate.UnitPrice.ToText(uti.UnitPrice);
				s2 += "\t" + PmEstimate.Parday.ToText(uti.Parday);
				sw.WriteLine(s2);
			}
	}

	/// <summary>
	/// The first line is always discarded as the header, and blank lines are skipped.
	/// </summary>
	public void ImportCsv(StreamReader sr)
	{
		this.Clear();
		sr.ReadLine();
		while ( !sr.EndOfStream ) {
			// Trim also strips tabs at the ends of the line. An exported row whose per-day text is
			// empty, such as "...\tm3\t\t3100\t", becomes six fields and takes ImportLine's
			// six-field branch. A row whose first field is empty would lose its leading tab and
			// shift every field left.
			var ln = sr.ReadLine().Trim();
			if ( ln.Length==0 ) continue;
			var uwb = new UnitPriceList();
			uwb.ImportLine(ln);
			this.Integrate(uwb);
		}
	}

	/// <summary>
	/// Resets this list to a single class holding one type holding one item. At least six fields
	/// are required, and fewer throw on the array index. Fields after the seventh are ignored.
	/// </summary>
	public void ImportLine(string line)
	{
		this.Clear();
		var sa = line.Split('\t');
		int ii = 0;
		var upc = new UpClass();
		upc.ClassName = sa[ii++];
		var upt = new UpType();
		upt.TypeName = sa[ii++];
		var upi = new UpItem();
		upi.ItemName = sa[ii++];
		upi.Unit = sa[ii++];
		upi.Condition = sa[ii++];
		upi.UnitPrice = PmEstimate.UnitPrice.FromText(sa[ii++]);
		// With only six fields there is no per-day text to parse, so this fixed value is stored
		// directly instead.
		if ( sa.Length<7 ) upi.Parday = -1.71e+308;
		else upi.Parday = PmEstimate.Parday.FromText(sa[ii++]);
		// The item is added to its type, the type to its class, and the class to this list, so the
		// result has exactly one entry at each level.
		upt.Add(upi); upc.Add(upt); this.Add(upc);
	}
}

} //namespace ElroRex.Estimate
