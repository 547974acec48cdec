namespace Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser
{
    /// <summary>
    /// Classifies the tokens of a case type condition for the infix transformer: the operators
    /// '&amp;' (and) and '|' (or), parentheses, and the "element=value" terms as operands.
    /// </summary>
    public class TokenHelper
    {
        public bool IsOperator(string token)
        {
            return token == "&" || token == "|";
        }

        public bool IsNumber(string token)
        {
            return !string.IsNullOrEmpty(token) && !IsOperator(token) && token != "(" && token != ")";
        }

        public bool IsFunction(string token)
        {
            return false;
        }

        public bool IsLeftAssociative(string token)
        {
            return IsOperator(token);
        }

        public bool IsRightAssociative(string token)
        {
            return false;
        }

        public int GetPrecedenceFor(string token)
        {
            return token == "&" ? 2 : token == "|" ? 1 : 0;
        }
    }
}
