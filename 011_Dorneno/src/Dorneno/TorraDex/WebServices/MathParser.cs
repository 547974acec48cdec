// The map's value expressions ("=<expression>" on a marker's value field): an arithmetic expression of numbers, field
// names, + - * /, unary minus and brackets. StoreExpression keeps one that reads as such.
using System;

namespace Dorneno.TorraDex.WebServices
{
    public class MathParser
    {
        private string m_sText = string.Empty;
        private int m_iPos;

        /// <summary>The expression kept by the last StoreExpression that succeeded.</summary>
        public string Expression { get; private set; }

        /// <summary>Keeps the expression when it is a well-formed arithmetic expression; false (keeping nothing) otherwise.</summary>
        public bool StoreExpression(string sExpression)
        {
            m_sText = sExpression ?? string.Empty;
            m_iPos = 0;
            bool bOk = ParseSum() && Skip() == m_sText.Length;
            if (bOk)
                Expression = m_sText.Trim();
            return bOk;
        }

        private int Skip()
        {
            while (m_iPos < m_sText.Length && char.IsWhiteSpace(m_sText[m_iPos]))
                m_iPos++;
            return m_iPos;
        }

        private bool ParseSum()
        {
            if (!ParseProduct())
                return false;
            while (Skip() < m_sText.Length && (m_sText[m_iPos] == '+' || m_sText[m_iPos] == '-'))
            {
                m_iPos++;
                if (!ParseProduct())
                    return false;
            }
            return true;
        }

        private bool ParseProduct()
        {
            if (!ParseFactor())
                return false;
            while (Skip() < m_sText.Length && (m_sText[m_iPos] == '*' || m_sText[m_iPos] == '/'))
            {
                m_iPos++;
                if (!ParseFactor())
                    return false;
            }
            return true;
        }

        private bool ParseFactor()
        {
            if (Skip() >= m_sText.Length)
                return false;
            char c = m_sText[m_iPos];
            if (c == '-' || c == '+')
            {
                m_iPos++;
                return ParseFactor();
            }
            if (c == '(')
            {
                m_iPos++;
                if (!ParseSum() || Skip() >= m_sText.Length || m_sText[m_iPos] != ')')
                    return false;
                m_iPos++;
                return true;
            }
            int iStart = m_iPos;
            if (char.IsDigit(c) || c == '.')
                while (m_iPos < m_sText.Length && (char.IsDigit(m_sText[m_iPos]) || m_sText[m_iPos] == '.'))
                    m_iPos++;
            else
                while (m_iPos < m_sText.Length && (char.IsLetterOrDigit(m_sText[m_iPos]) || m_sText[m_iPos] == '_'))
                    m_iPos++;
            return m_iPos > iStart;
        }
    }
}
