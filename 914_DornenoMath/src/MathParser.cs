// The engine's expression evaluator: the map's value expressions ("=<expression>" on a marker's value field, 011) and
// the macros the macro tester (395's EvalMacro) tries. An expression is numbers, "texts", field names (the variables,
// their values set by the caller), + - * /, & (joins texts), unary minus, brackets and functions: NAME(a, b) or NAME#
// (a function without arguments, as the tester writes "()"), handed to the custom function handler.
// StoreExpression keeps one that reads as such; Eval computes it.
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Dorneno.Math
{
    public class MathParser
    {
        /// <summary>A function of the expression: true when the handler knows the name and set its value.</summary>
        public delegate bool CustomFnHandler(string sName, double[] adArgs, string[] asArgs, ref double dResult, ref string sText);

        private string m_sText = string.Empty;
        private int m_iPos;
        private bool m_bEval;
        private readonly List<string> m_lstVars = new List<string>();
        private readonly Dictionary<string, double> m_dicNum = new Dictionary<string, double>(StringComparer.OrdinalIgnoreCase);
        private readonly Dictionary<string, string> m_dicStr = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);

        /// <summary>The expression kept by the last StoreExpression that succeeded.</summary>
        public string Expression { get; private set; }

        /// <summary>Why the last StoreExpression or Eval failed ("... at pos: N", N counted from 1); empty when it did not.</summary>
        public string ErrorDescription { get; private set; } = string.Empty;

        /// <summary>The functions that are no built-in one (set by DornenoMacro.SetCustomMacroFnHandler).</summary>
        public CustomFnHandler CustomFunction { get; set; }

        /// <summary>The number of variables (field names) of the stored expression.</summary>
        public int VarTop { get { return m_lstVars.Count; } }

        /// <summary>The name of variable nIndex (1 to VarTop).</summary>
        public string get_VarName(int nIndex)
        {
            return nIndex >= 1 && nIndex <= m_lstVars.Count ? m_lstVars[nIndex - 1] : string.Empty;
        }

        public void set_VarSymb(string sName, double dValue)
        {
            m_dicNum[sName] = dValue;
        }

        public void set_VarStr(string sName, string sValue)
        {
            m_dicStr[sName] = sValue;
        }

        /// <summary>Keeps the expression when it is a well-formed expression; false (keeping nothing) otherwise.</summary>
        public bool StoreExpression(string sExpression)
        {
            m_sText = sExpression ?? string.Empty;
            m_iPos = 0;
            m_bEval = false;
            m_lstVars.Clear();
            ErrorDescription = string.Empty;
            double d;
            string s;
            bool bOk = ParseConcat(out d, out s) && Skip() == m_sText.Length;
            if (bOk)
                Expression = m_sText.Trim();
            else
            {
                m_lstVars.Clear();
                if (ErrorDescription.Length == 0)
                    ErrorDescription = "Syntax error at pos: " + (m_iPos + 1);
            }
            return bOk;
        }

        /// <summary>The value of the stored expression; sText its text (a text expression's, else empty).</summary>
        public double Eval(ref string sText)
        {
            m_sText = Expression ?? string.Empty;
            m_iPos = 0;
            m_bEval = true;
            ErrorDescription = string.Empty;
            double d;
            string s;
            if (!ParseConcat(out d, out s))
            {
                if (ErrorDescription.Length == 0)
                    ErrorDescription = "Syntax error at pos: " + (m_iPos + 1);
                sText = string.Empty;
                return 0;
            }
            sText = s ?? string.Empty;
            return d;
        }

        /// <summary>A value in a format: a number (or a number's text) as a number; a number with a date format (or none)
        /// as the date it stands for (an OLE date).</summary>
        public string Dorneno_Format(object oValue, string sFormat)
        {
            sFormat = sFormat ?? string.Empty;
            if (oValue is string)
            {
                if (sFormat.Length == 0)
                    return (string)oValue;
                double dValue;
                return double.TryParse((string)oValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dValue) ? dValue.ToString(sFormat) : (string)oValue;
            }
            double d = Convert.ToDouble(oValue, CultureInfo.InvariantCulture);
            if (sFormat.Length > 0 && sFormat.IndexOfAny("dMyHhms".ToCharArray()) < 0)
                return d.ToString(sFormat);
            return DateTime.FromOADate(d).ToString(sFormat.Length > 0 ? sFormat : "d");
        }

        private int Skip()
        {
            while (m_iPos < m_sText.Length && char.IsWhiteSpace(m_sText[m_iPos]))
                m_iPos++;
            return m_iPos;
        }

        private static string NumText(double d)
        {
            return d.ToString(CultureInfo.InvariantCulture);
        }

        private bool ParseConcat(out double dValue, out string sValue)
        {
            if (!ParseSum(out dValue, out sValue))
                return false;
            while (Skip() < m_sText.Length && m_sText[m_iPos] == '&')
            {
                m_iPos++;
                double d;
                string s;
                if (!ParseSum(out d, out s))
                    return false;
                sValue = (sValue ?? NumText(dValue)) + (s ?? NumText(d));
                dValue = 0;
            }
            return true;
        }

        private bool ParseSum(out double dValue, out string sValue)
        {
            if (!ParseProduct(out dValue, out sValue))
                return false;
            while (Skip() < m_sText.Length && (m_sText[m_iPos] == '+' || m_sText[m_iPos] == '-'))
            {
                char cOp = m_sText[m_iPos++];
                double d;
                string s;
                if (!ParseProduct(out d, out s))
                    return false;
                dValue = cOp == '+' ? dValue + d : dValue - d;
                sValue = null;
            }
            return true;
        }

        private bool ParseProduct(out double dValue, out string sValue)
        {
            if (!ParseFactor(out dValue, out sValue))
                return false;
            while (Skip() < m_sText.Length && (m_sText[m_iPos] == '*' || m_sText[m_iPos] == '/'))
            {
                char cOp = m_sText[m_iPos++];
                double d;
                string s;
                if (!ParseFactor(out d, out s))
                    return false;
                if (cOp == '/' && d == 0 && m_bEval)
                {
                    ErrorDescription = "Division by zero at pos: " + m_iPos;
                    return false;
                }
                dValue = cOp == '*' ? dValue * d : dValue / d;
                sValue = null;
            }
            return true;
        }

        private bool ParseFactor(out double dValue, out string sValue)
        {
            dValue = 0;
            sValue = null;
            if (Skip() >= m_sText.Length)
                return false;
            char c = m_sText[m_iPos];
            if (c == '-' || c == '+')
            {
                m_iPos++;
                if (!ParseFactor(out dValue, out sValue))
                    return false;
                if (c == '-')
                    dValue = -dValue;
                sValue = null;
                return true;
            }
            if (c == '(')
            {
                m_iPos++;
                if (!ParseConcat(out dValue, out sValue) || Skip() >= m_sText.Length || m_sText[m_iPos] != ')')
                    return false;
                m_iPos++;
                return true;
            }
            if (c == '"')
            {
                int iEnd = m_sText.IndexOf('"', m_iPos + 1);
                if (iEnd < 0)
                    return false;
                sValue = m_sText.Substring(m_iPos + 1, iEnd - m_iPos - 1);
                double.TryParse(sValue, NumberStyles.Any, CultureInfo.InvariantCulture, out dValue);
                m_iPos = iEnd + 1;
                return true;
            }
            int iStart = m_iPos;
            if (char.IsDigit(c) || c == '.')
            {
                while (m_iPos < m_sText.Length && (char.IsDigit(m_sText[m_iPos]) || m_sText[m_iPos] == '.'))
                    m_iPos++;
                return double.TryParse(m_sText.Substring(iStart, m_iPos - iStart), NumberStyles.Float, CultureInfo.InvariantCulture, out dValue);
            }
            while (m_iPos < m_sText.Length && (char.IsLetterOrDigit(m_sText[m_iPos]) || m_sText[m_iPos] == '_'))
                m_iPos++;
            if (m_iPos == iStart)
                return false;
            string sName = m_sText.Substring(iStart, m_iPos - iStart);
            if (m_iPos < m_sText.Length && m_sText[m_iPos] == '#')
            {
                m_iPos++;
                return CallFunction(sName, iStart, new List<double>(), new List<string>(), out dValue, out sValue);
            }
            if (Skip() < m_sText.Length && m_sText[m_iPos] == '(')
            {
                m_iPos++;
                List<double> lstNum = new List<double>();
                List<string> lstStr = new List<string>();
                if (Skip() < m_sText.Length && m_sText[m_iPos] == ')')
                    m_iPos++;
                else
                {
                    while (true)
                    {
                        double d;
                        string s;
                        if (!ParseConcat(out d, out s))
                            return false;
                        lstNum.Add(d);
                        lstStr.Add(s ?? NumText(d));
                        if (Skip() < m_sText.Length && (m_sText[m_iPos] == ',' || m_sText[m_iPos] == ';'))
                        {
                            m_iPos++;
                            continue;
                        }
                        if (m_iPos < m_sText.Length && m_sText[m_iPos] == ')')
                        {
                            m_iPos++;
                            break;
                        }
                        return false;
                    }
                }
                return CallFunction(sName, iStart, lstNum, lstStr, out dValue, out sValue);
            }
            if (!m_bEval)
            {
                if (!m_lstVars.Exists(v => string.Equals(v, sName, StringComparison.OrdinalIgnoreCase)))
                    m_lstVars.Add(sName);
                return true;
            }
            m_dicNum.TryGetValue(sName, out dValue);
            string sStr;
            double dStr;
            if (m_dicStr.TryGetValue(sName, out sStr) && !string.IsNullOrEmpty(sStr) && !double.TryParse(sStr, NumberStyles.Any, CultureInfo.CurrentCulture, out dStr))
                sValue = sStr;
            return true;
        }

        private bool CallFunction(string sName, int iStart, List<double> lstNum, List<string> lstStr, out double dValue, out string sValue)
        {
            dValue = 0;
            sValue = null;
            if (!m_bEval)
                return true;
            string sText = null;
            if (CustomFunction == null || !CustomFunction(sName.ToUpperInvariant(), lstNum.ToArray(), lstStr.ToArray(), ref dValue, ref sText))
            {
                ErrorDescription = "Unknown function " + sName + " at pos: " + (iStart + 1);
                return false;
            }
            sValue = sText;
            return true;
        }
    }
}
