/*
 * Represents a numeric filter. A ValueCondition compares a value against mValue with one operator,
 * or is always true or always false. ValueConditions holds a list of them that must all pass. Both
 * convert to and from text: a single condition reads as true, false, or an operator and a number
 * separated by one space, and a list reads as comma-separated conditions.
 */
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;                               // JsonInclude

namespace Symerix.Statistics
{
// 値の条件

public class ValueCondition : ICloneable
{
    [JsonInclude]                           // public フィールドが必要
    public Econd    mCond   {get; set;}

    [JsonInclude]                           // public フィールドが必要
    public double   mValue  {get; set;}

  // コンストラクタ

    public ValueCondition()
    {
        Clear();
    }

    public object Clone()
    {
        // The enum and double properties are value types, so the shallow copy is independent of
        // the original.
        return this.MemberwiseClone();
    }

    public bool Evaluate(double v)
    {
        switch (mCond) {
            case Econd.EcondTrue:   return true;
            case Econd.EcondFalse:  return false;
            case Econd.EcondLt:     return v < mValue;
            case Econd.EcondLe:     return v <= mValue;
            // Uses exact floating-point equality, and a NaN argument fails every comparison except
            // !=.
            case Econd.EcondEq:     return v == mValue;
            case Econd.EcondNe:     return v != mValue;
            case Econd.EcondGe:     return v >= mValue;
            case Econd.EcondGt:     return v > mValue;
        }
        // Any other mCond value evaluates to false.
        return false;
    }

    public string ToText()
    {
        string text = "";

        switch (mCond) {
            case Econd.EcondTrue:   return "true";
            case Econd.EcondFalse:  return "false";

            // The comparison operators produce the operator, a space and the value, as in > 3,
            // which SetText reads back. Any other mCond yields only the number.
            case Econd.EcondLt:     text = "< ";    break;
            case Econd.EcondLe:     text = "<= ";   break;
            case Econd.EcondEq:     text = "== ";   break;
            case Econd.EcondNe:     text = "!= ";   break;
            case Econd.EcondGe:     text = ">= ";   break;
            case Econd.EcondGt:     text = "> ";    break;
        }

        // mValue is formatted with the current culture, which is the same culture that
        // double.TryParse uses in SetText.
        text += mValue.ToString();

        return text;
    }

    public void Set(Econd cond, double val = 0)
    {
        mCond = cond;
        mValue = val;
    }

    public void Clear()
    {
        // A cleared condition is EcondTrue, so it accepts every value.
        Set(Econd.EcondTrue, 0);
    }

    public bool SetText(string condstr)
    {
        // Splits on single spaces without merging them, so two spaces between the operator and the
        // number leave an empty second token and parsing fails.
        string[] tk = condstr.Split(' ');
        if (tk.Length == 0) return false;

        // A single token must be exactly true or false.
        if (tk.Length == 1) {
            string s = tk[0].Trim();
            if (s == "true") {
                Set(Econd.EcondTrue);
                return true;
            } else if (s == "false") {
                Set(Econd.EcondFalse);
                return true;
            }
            return false;
        }

        // Only the first two tokens are read, so any text after the number is ignored.
        if (!double.TryParse(tk[1].Trim(), out double v)) return false;

        string sop = tk[0].Trim();
        if (sop == "<") {
            Set(Econd.EcondLt, v);
            return true;
        } else if (sop == "<=") {
            Set(Econd.EcondLe, v);
            return true;
        } else if (sop == "==") {
            Set(Econd.EcondEq, v);
            return true;
        } else if (sop == "!=") {
            Set(Econd.EcondNe, v);
            return true;
        } else if (sop == ">=") {
            Set(Econd.EcondGe, v);
            return true;
        } else if (sop == ">") {
            Set(Econd.EcondGt, v);
            return true;
        }

        // An unknown operator returns false and leaves the condition unchanged.
        return false;
    }

}

public class ValueConditions : List<ValueCondition>, ICloneable
{
    public object Clone()
    {
        ValueConditions clone = new ValueConditions();
        // Clones each condition, so the copy's items can be changed without touching the original.
        foreach (ValueCondition vcon in this) clone.Add((ValueCondition)vcon.Clone());
        return clone;
    }

    public bool Evaluate(double v)
    {
        // An empty list passes every value. Otherwise the conditions are ANDed, stopping at the
        // first failure.
        if (Count == 0) return true;

        for (int i = 0; i < Count; i++) {
            if (!this[i].Evaluate(v)) return false;
        }

        return true;
    }

    public bool SetText(string condstr)
    {
        // Splits on commas before ValueCondition.SetText splits on spaces. A space after a comma
        // therefore gives a leading empty token, so "> 0, <= 10" fails while "> 0,<= 10" succeeds.
        string[] tk = condstr.Split(',');
        if (tk.Length == 0) return false;

        for (int i = 0; i < tk.Length; i++) {
            ValueCondition condition = new ValueCondition();
            // A bad token clears the whole list, including conditions that were present before the
            // call. Success appends to the existing conditions instead of replacing them.
            if (!condition.SetText(tk[i])) {
                Clear();
                return false;
            }
            Add(condition);
        }

        return true;
    }

    public string ToText()
    {
        string text = "";

        if (Count == 0) return text;

        for (int i = 0; i < Count; i++) {
            // Joins items with <br>, whereas SetText splits on commas.
            if (i != 0) text += "<br>";
            text += this[i].ToText();
        }

        return text;
    }

}
}
