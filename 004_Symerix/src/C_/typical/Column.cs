/*
 * Stores one column of a table whose rows live in a single untyped list: a List<double>, List<int>
 * or List<string>, chosen by m_columnType, which every method casts back according to that type.
 * Rows arrive as text through RowAdd, which trims them, parses numbers or passes enum labels to an
 * EnumText table that maps each distinct label to an integer index. Input that fails is handled by
 * the error-processing mode: the row is rejected, stored as the -1.71e+308 null marker, or
 * replaced by the default text. SetType rebuilds the list for a new type, and numeric columns feed
 * a Summary through CalcStatistic, which RowNoOutlier relies on.
 */
using System;
using System.Collections.Generic;

namespace Symerix.Statistics
{
    
    public class DefineColumn:ICloneable
    {
        /// <summary>
        /// Produces an independent column: the rows, enum labels and statistic are all copied, so
        /// the original and the copy can change separately.
        /// </summary>
        public object Clone()
        {
            DefineColumn newCol = new DefineColumn();

            // The constructor leaves a numeric list, so newRow swaps in an empty list of the
            // source's type (plus a new EnumText for enum columns); without it the casts in the
            // switch below would fail for enum and text columns.
            newCol.newRow(m_columnType);
            switch(m_columnType)
            {
            case EcolType.Enumber:
                {
                    List<double> pNewTable = (List<double>)newCol.m_pTable;

                    List<double> pSrcTable = (List<double>)m_pTable;
                    foreach(double val in pSrcTable)
                    {
                        pNewTable.Add(val);
                    }
                    break;
                }
            case EcolType.Eenum:
                {
                    List<int> pNewTable = (List<int>)newCol.m_pTable;

                    List<int> pSrcTable = (List<int>)m_pTable;
                    foreach(int val in pSrcTable)
                    {
                        pNewTable.Add(val);
                    }
                    break;
                }
            case EcolType.Etext:
                {
                    List<string> pNewTable = (List<string>)newCol.m_pTable;

                    List<string> pSrcTable = (List<string>)m_pTable;
                    foreach(string val in pSrcTable)
                    {
                        // String.Clone returns the same instance, so the copy shares the
                        // unchanging text rather than duplicating it.
                        pNewTable.Add((string)val.Clone());
                    }
                    break;
                }
            }
            newCol.m_errProc = m_errProc;
            newCol.m_defaultText = m_defaultText;
            // mEnumText is null unless the column is an enum column; the cloned label table keeps
            // its order, so the copied int rows still point at the same labels.
            if(mEnumText != null)
            {
                newCol.mEnumText = (EnumText)mEnumText.Clone();
            }
            // Summary.Clone builds a new object with its own value list, so recalculating one
            // column's statistic leaves the other's alone.
            newCol.m_statistic = (Summary)m_statistic.Clone();
            newCol.mColName = mColName;

            newCol.mValueCond = (ValueConditions)mValueCond.Clone();
            
            return newCol;
        }

        /// <summary>
        /// Copies type, name, default text and statistic, but no rows, enum labels, error mode or
        /// value conditions; SetType must run first because it overwrites m_defaultText, which the
        /// next lines then replace.
        /// </summary>
        public void CopySetting(DefineColumn src)
        {
            SetType(src.m_columnType);
            mColName = (string)src.mColName.Clone();
            m_defaultText = (string)src.m_defaultText.Clone();
            m_statistic = (Summary)(src.m_statistic.Clone());
        }
        public DefineColumn()
        {
            // Clear gives an empty numeric column with an empty name and the Efail error mode.
            Clear();
        }
        public DefineColumn(string colName)
        {
            Clear();
            mColName = colName;
        }
        public double AtDouble(int rowindex)
        {
            // Each typed accessor checks the column type first, because the cast of m_pTable would
            // fail otherwise; a bad row index is left to the List indexer.
            if(m_columnType != EcolType.Enumber)
            {
                throw new Exception("fe::data::Column.AtDouble");
            }
            return ((List<double>)m_pTable)[rowindex];
        }
        public int AtEnumValue(int rowindex)
        {
            if(m_columnType != EcolType.Eenum)
            {
                throw new Exception("fe::data::Column.AtEnumValue");
            }
            return ((List<int>)m_pTable)[rowindex];
        }
        public string AtEnumText(int rowindex)
        {
            if(m_columnType != EcolType.Eenum)
            {
                throw new Exception("fe::data::Column.AtEnumText");
            }
            // The argument is passed straight to the label table, so it is used as a label index
            // rather than a row position; a negative value gives an empty string.
            if(rowindex < 0)
            {
                return "";
            }
            return mEnumText.Label(rowindex);
        }
        public string AtText(int rowindex)
        {
            if(m_columnType != EcolType.Etext)
            {
                throw new Exception("fe::data::Column.AtText");
            }
            return ((List<string>)m_pTable)[rowindex];
        }
        public EcolType ColType()
        {
            return m_columnType;
        }
        /// <summary>
        /// Counts rows RowIsNull reports as null; text columns always contribute zero.
        /// </summary>
        public int ColNullCount()
        {
            int count = 0;
            for(int rix = 0; rix < RowCount(); rix++)
            {
                if(RowIsNull(rix))
                {
                    count++;
                }
            }

            return count;
        }
        /// <summary>
        /// Label table for enum columns; newRow creates it for the enum type and delRow drops it.
        /// </summary>
        public EnumText mEnumText { get; private set;}
        public string mColName { get; set; }
        public List<double> GetArray()
        {
            if(m_columnType != EcolType.Enumber)
            {
                throw new Exception("error");
            }
            return (List<double>)m_pTable;
        }
        /// <summary>
        /// Checks applied by RowAddDouble to every incoming number; SetType clears them.
        /// </summary>
        public ValueConditions mValueCond {get; private set;} = new ValueConditions();
        /// <summary>
        /// Holds the result of the last CalcStatistic; it is not refreshed when rows change, so
        /// callers recalculate before reading it.
        /// </summary>
        public Summary m_statistic = new Summary();
        /// <summary>
        /// Returns false only for names of four to seven characters starting with "col": "col12"
        /// gives false, while "col" (3 characters), "col12345" (8) and "price" give true.
        /// </summary>
        public bool IsSetedColName()
        {
            if(mColName.Length <= 3)
            {
                return true;
            }
            if(mColName.Length >= 8)
            {
                return true;
            }
            if(mColName.Substring(0,3) != "col")
            {
                return true;
            }
            return false;
        }
        public int RowCount()
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                return ((List<double>)m_pTable).Count;
            case EcolType.Eenum:
                return ((List<int>)m_pTable).Count;
            case EcolType.Etext:
                return ((List<string>)m_pTable).Count;
            }
            return 0;
        }
        /// <summary>
        /// A numeric row is null when it equals the -1.71e+308 marker stored by the Enull error
        /// mode; text rows are never null.
        /// </summary>
        public bool RowIsNull(int rindex)
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                return ((List<double>)m_pTable)[rindex] == -1.71e+308;
            case EcolType.Eenum:
                return ((List<int>)m_pTable)[rindex] == -1.71e+308;
            case EcolType.Etext:
                return false;
            }
            return true;
        }
        /// <summary>
        /// Exact equality on the first match; returns -1 when nothing matches or the column is not
        /// numeric, which RowNoOutlier passes on as "no row".
        /// </summary>
        public int RowNoByValue(double val)
        {
            if(m_columnType != EcolType.Enumber)
            {
                return -1;
            }
            List<double> pTable = (List<double>)m_pTable;
            for(int r=0; r<pTable.Count; r++)
            {
                if(pTable[r]==val)
                {
                    return r;
                }
            }
            return -1;
        }
        /// <summary>
        /// Recalculates the statistic, then reports at most one row: the minimum or the maximum,
        /// when it lies outside the Summary's IQR fences.
        /// </summary>
        public int RowNoOutlier()
        {
            if(m_columnType != EcolType.Enumber)
            {
                return -1;
            }
            CalcStatistic();
            bool bColOutlierMin = m_statistic.IsOutlier(m_statistic.mMinimum);
            bool bColOutlierMax = m_statistic.IsOutlier(m_statistic.mMaximum);
            // When both ends are outliers, the one farther from its own quartile wins: with
            // quartiles 10 and 20, minimum -30 and maximum 40, the lower gap 40 exceeds the upper
            // gap 20, so the minimum's row is returned; equal gaps pick the maximum.
            if(bColOutlierMin)
            {
                if(bColOutlierMax)
                {
                    if(Math.Abs(m_statistic.mLowerQuartile - m_statistic.mMinimum) > Math.Abs(m_statistic.mMaximum - m_statistic.mUpperQuartile))
                    {
                        return RowNoByValue(m_statistic.mMinimum);
                    }
                    else
                    {
                        return RowNoByValue(m_statistic.mMaximum);
                    }
                }
                else
                {
                    return RowNoByValue(m_statistic.mMinimum);
                }
            }
            else
            {
                if(bColOutlierMax)
                {
                    return RowNoByValue(m_statistic.mMaximum);
                }
            }
            return -1;
        }
        public int EnumCount()
        {
            if(m_columnType != EcolType.Eenum)
            {
                return 0;
            }
            return mEnumText.Count;
        }
        /// <summary>
        /// Counts rows storing this label index; non-enum columns give 0.
        /// </summary>
        public int EnumCountRow(int enumval)
        {
            int count = 0;
            if(m_columnType != EcolType.Eenum)
            {
                return 0;
            }
            List<int> pTable = (List<int>)m_pTable;
            for(int r=0; r<pTable.Count; r++)
            {
                if(pTable[r] == enumval)
                {
                    count++;
                }
            }
            return count;
        }
        public string EnumToText(int enumindex)
        {
            if(m_columnType != EcolType.Eenum)
            {
                return "not enum type column";
            }
            return mEnumText.Label(enumindex);
        }
        /// <summary>
        /// Builds "label(count)" pairs in label-index order joined by ", ", for example "a(3),
        /// b(1)"; non-enum columns give an empty string because EnumCount is 0.
        /// </summary>
        public string EnumListText()
        {
            string text = "";
            for(int e=0; e<EnumCount(); e++)
            {
                if(e!=0)
                {
                    text += ", ";
                }
                text += EnumToText(e);
                text += "(";
                text += EnumCountRow(e).ToString();
                text += ")";
            }
            return text;
        }
        /// <summary>
        /// All rows and any enum labels are discarded and an empty list of the new type is started;
        /// only the name and the error mode survive a type change.
        /// </summary>
        public void SetType(EcolType tp)
        {
            delRow();
            newRow(tp);
            switch(m_columnType)
            {
            case EcolType.Enumber:
                m_defaultText = "0";
                break;
            case EcolType.Eenum:
                m_defaultText = "defEnum";
                break;
            case EcolType.Etext:
                m_defaultText = "defText";
                break;
            }
            mValueCond.Clear();
        }
        public void SetErrorProcessing(EerrorProcessing ep)
        {
            m_errProc = ep;
        }
        public void SetDefaultValueText(string str)
        {
            m_defaultText = str;
        }
        /// <summary>
        /// SetType runs first because it rebuilds the list and resets the default text and the
        /// value conditions.
        /// </summary>
        public void Clear()
        {
            SetType(EcolType.Enumber);
            mColName = "";
            m_errProc = EerrorProcessing.Efail;
        }

        public void RowClear()
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                ((List<double>)m_pTable).Clear();
                break;
            case EcolType.Eenum:
                ((List<int>)m_pTable).Clear();
                break;
            case EcolType.Etext:
                ((List<string>)m_pTable).Clear();
                break;
            }
        }
        /// <summary>
        /// Goes through AtDouble, so non-numeric columns throw; matching is exact, so passing the
        /// null marker as fmVal turns null rows into real values. Returns how many rows changed.
        /// </summary>
        public int ReplaceDouble(double fmVal, double toVal)
        {
            int repcount = 0;
            for(int r=0; r<RowCount(); r++)
            {
                if(AtDouble(r) == fmVal)
                {
                    ((List<double>)m_pTable)[r] = toVal;
                    repcount++;
                }
            }
            return repcount;
        }
        public bool RowAddDouble(double val)
        {
            // Only values failing mValueCond reach the error mode; a substituted value is added
            // without being checked again, and Edefault gives the marker when the default text is
            // not numeric.
            if(!mValueCond.Evaluate(val))
            {
                switch(m_errProc)
                {
                case EerrorProcessing.Efail:
                    return false;
                case EerrorProcessing.Enull:
                    val = -1.71e+308;
                    break;
                case EerrorProcessing.Edefault:
                    val = defaultDouble();
                    break;
                default:
                    throw new Exception("fe::data::Column.RowAddDouble");
                }
            }
            ((List<double>)m_pTable).Add(val);
            return true;
        }
        /// <summary>
        /// A label that is blank after trimming is the only rejected input; under Enull the literal
        /// label "null" is registered, so null enum rows hold an ordinary label index.
        /// </summary>
        public bool RowAddEnum(string valtxt)
        {
            string vtxt = valtxt.Trim();
            if(vtxt.Length <= 0)
            {
                switch(m_errProc)
                {
                case EerrorProcessing.Efail:
                    return false;
                case EerrorProcessing.Enull:
                    vtxt = "null";
                    break;
                case EerrorProcessing.Edefault:
                    vtxt = m_defaultText;
                    break;
                default:
                    throw new Exception("fe::data::Column.RowAddEnum");
                }
            }
            // New labels get the next index, so adding "a", "b", "a" stores 0, 1, 0.
            int eindex = mEnumText.Regist(vtxt);
            ((List<int>)m_pTable).Add(eindex);
            return true;
        }
        public void RowAddText(string val)
        {
            ((List<string>)m_pTable).Add(val);
        }
        /// <summary>
        /// The text is trimmed once here, so enum and text rows are stored without surrounding
        /// spaces; RowAddText called directly stores text as given.
        /// </summary>
        public bool RowAdd(string vtxt)
        {
            string valtxt = vtxt.Trim();
            switch(m_columnType)
            {
            case EcolType.Enumber:
                {
                    double dval;
                    // double.TryParse uses the current culture; text that fails to parse goes to
                    // the error mode here before any value condition is checked.
                    if(!double.TryParse(valtxt,out dval))
                    {
                        switch(m_errProc)
                        {
                        case EerrorProcessing.Efail:
                            return false;
                        case EerrorProcessing.Enull:
                            dval = -1.71e+308;
                            break;
                        case EerrorProcessing.Edefault:
                            dval = defaultDouble();
                            break;
                        default:
                            throw new Exception("fe::data::Column.RowAdd");
                        }
                    }
                    // Even a parsed or substituted number still passes RowAddDouble, which checks
                    // the value conditions and can apply the error mode a second time.
                    if(RowAddDouble(dval) == false)
                    {
                        return false;
                    }
                }
                break;
            case EcolType.Eenum:
                {
                    if(RowAddEnum(valtxt) == false)
                    {
                        return false;
                    }
                }
                break;
            case EcolType.Etext:
                {
                    RowAddText(valtxt);
                }
                break;
            }
            return true;
        }
        /// <summary>
        /// Adds the default text in the column's own form; the bool results are not passed back to
        /// the caller.
        /// </summary>
        public void RowAddDefault()
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                RowAddDouble(defaultDouble());
                break;
            case EcolType.Eenum:
                RowAddEnum(m_defaultText);
                break;
            case EcolType.Etext:
                RowAddText(m_defaultText);
                break;
            }
        }
        public void RowDelete(int rindex)
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                ((List<double>)m_pTable).RemoveAt(rindex);
                break;
            case EcolType.Eenum:
                ((List<int>)m_pTable).RemoveAt(rindex);
                break;
            case EcolType.Etext:
                ((List<string>)m_pTable).RemoveAt(rindex);
                break;
            }
        }
        /// <summary>
        /// Only numeric columns are recalculated; the Summary is cleared and refilled from every
        /// row, with null markers counted as nulls rather than values. Other types keep their
        /// previous statistic.
        /// </summary>
        public void CalcStatistic()
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                {
                    m_statistic.Clear();
                    m_statistic.AddData((List<double>)m_pTable);
                    m_statistic.Aggregate();
                }
                break;
            }
        }
        public bool StatisticIsValid()
        {
            return m_statistic.IsValid();
        }
        /// <summary>
        /// IsValid needs at least one non-null value to have been added, so this throws for a
        /// column never calculated or holding only nulls.
        /// </summary>
        public Summary Statistic()
        {
            if(!m_statistic.IsValid())
            {
                throw new Exception("DefineColumn:未計算");
            }
            return m_statistic;
        }
        public string TypeToText()
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                return "実数";
            case EcolType.Eenum:
                return "列挙";
            case EcolType.Etext:
                return "文字";
            }
            return "error";
        }
        public string ErrorProcessingText()
        {
            switch(m_errProc)
            {
            case EerrorProcessing.Efail:
                return "失敗";
            case EerrorProcessing.Enull:
                return "null";
            case EerrorProcessing.Edefault:
                return "標準";
            }
            return "error";
        }
        public string DefaultValueText()
        {
            return m_defaultText;
        }
        /// <summary>
        /// Null markers in numeric columns print as "null"; enum rows are shown by their label, not
        /// their index.
        /// </summary>
        public string RowToText(int rindex)
        {
            switch(m_columnType)
            {
            case EcolType.Enumber:
                {
                    double dVal = ((List<double>)m_pTable)[rindex];
                    if(dVal == -1.71e+308)
                    {
                        return "null";
                    }
                    return dVal.ToString();
                }
            case EcolType.Eenum:
                {
                    if(((List<int>)m_pTable)[rindex] == -1.71e+308)
                    {
                        return "null";
                    }
                    return mEnumText.Label(((List<int>)m_pTable)[rindex]);
                }
            case EcolType.Etext:
                {
                    return ((List<string>)m_pTable)[rindex];
                }
            }
            return "RowTextError";
        }
        /// <summary>
        /// Returns the null marker when the default text is not a number, as with "defText" after
        /// SetType to text.
        /// </summary>
        private double defaultDouble()
        {
            double dVal;
            if(!double.TryParse(m_defaultText,out dVal)){
                return -1.71e+308;
            }
            return dVal;
        }
        /// <summary>
        /// The type is stored before the switch, so m_columnType and the list's element type always
        /// change together; only the enum type gets a fresh label table.
        /// </summary>
        private void newRow(EcolType tp)
        {
            m_columnType = tp;
            switch(m_columnType)
            {
            case EcolType.Enumber:
                {
                    m_pTable = new List<double>();
                }
                break;
            case EcolType.Eenum:
                {
                    m_pTable = new List<int>();
                    mEnumText = new EnumText();
                }
                break;
            case EcolType.Etext:
                {
                    m_pTable = new List<string>();
                }
                break;
            default:
                throw new Exception("Column.newColum");
            }
        }
        /// <summary>
        /// On the first call from the constructor the list is still null and nothing else is
        /// released; otherwise the list, and for enum columns the label table, are dropped before
        /// newRow allocates new ones.
        /// </summary>
        private void delRow()
        {
            if(m_pTable == null)
            {
                if(mEnumText != null)
                {
                    mEnumText.Clear();
                    mEnumText = null;
                }
                return;
            }

            switch(m_columnType)
            {
            case EcolType.Enumber:
                m_pTable = null;
                break;
            case EcolType.Eenum:
                mEnumText = null;
                m_pTable = null;
                break;
            case EcolType.Etext:
                m_pTable = null;
                break;
            default:
                throw new Exception("Column.defColum");
            }
        }
        private EcolType m_columnType;
        /// <summary>
        /// Holds double values, int label indices or strings according to m_columnType; every
        /// method casts on that basis.
        /// </summary>
        private object m_pTable;
        /// <summary>
        /// Chooses how rejected input is handled: Efail rejects, Enull stores the null marker,
        /// Edefault stores the default value.
        /// </summary>
        private EerrorProcessing m_errProc;
        /// <summary>
        /// Default in text form, parsed by defaultDouble for numeric columns and registered as a
        /// label for enum columns.
        /// </summary>
        private string m_defaultText;
    }
}
