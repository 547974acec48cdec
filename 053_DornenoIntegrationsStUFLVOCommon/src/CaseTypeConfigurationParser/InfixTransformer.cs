namespace Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// This class transforms the given infix expression to
    /// postfix expression
    /// </summary>
    public class InfixTransformer
    {
        #region Fields

        /// <summary>
        /// the token helper
        /// </summary>
        private readonly TokenHelper _tokenHelper = new TokenHelper();
        /// <summary>
        /// the output queue
        /// </summary>
        private readonly Queue<string> _output = new Queue<string>();
        /// <summary>
        /// the temporary operator stack
        /// </summary>
        private readonly Stack<string> _operators = new Stack<string>();

        #endregion

        #region Public Methods
        /// <summary>
        /// Transforms the given infix expression to a postfix expression
        /// </summary>
        /// <returns></returns>
        public string[] Transform(string currentExpression)
        {
            // Expects the comma-delimited form from AddDelimiter. Tokens are not trimmed, so
            // spaces stay part of them.
            var postfix = currentExpression.Split(',').ToList();

            foreach (var token in postfix)
            {
                /* this is the number check */
                if (_tokenHelper.IsNumber(token))
                    _output.Enqueue(token);
                /* this is the function check */
                else if (_tokenHelper.IsFunction(token))
                {
                    /* we push functions onto the operator stack */
                    _operators.Push(token);
                }
                else if (token.Equals(","))
                {
                    /* here we implement rule 4 */
                    while (_operators.Count > 0 && _operators.Peek() != "(")
                    {
                        var @operator = _operators.Pop();
                        _output.Enqueue(@operator);
                    }
                }
                else if (_tokenHelper.IsOperator(token))
                {
                    /* here we implement rule 1 and 2 */
                    while (_operators.Count > 0 && _tokenHelper.IsOperator(_operators.Peek()))
                    {
                        // if the operator token is left-assosiative and its precedence is <= to the operator on the top 
                        // of the stack or if the operator token is right-assosiative and its precedence is < to 
                        // the operator on the top of the stack
                        if (_tokenHelper.IsLeftAssociative(token) && _operators.Count > 0 && _tokenHelper.GetPrecedenceFor(token) <= _tokenHelper.GetPrecedenceFor(_operators.Peek()) ||
                            _tokenHelper.IsRightAssociative(token) && _tokenHelper.GetPrecedenceFor(token) < _tokenHelper.GetPrecedenceFor(_operators.Peek()))
                        {
                            /* we pop the operator from the stack and add the operator to the output queue */
                            string @operator = _operators.Pop();
                            _output.Enqueue(@operator);
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Pushed only after popping the operators it must follow, which keeps
                    // left-associative operators of equal precedence in input order.
                    _operators.Push(token);
                }
                if (token.Equals("("))
                {
                    /* here we implement rule 3 */
                    _operators.Push(token);
                }

                // Moves operators out until the matching '(' and drops it. A ')' with no '(' just
                // drains the stack.
                if (token.Equals(")"))
                {
                    /* here we implement the last rule */
                    while (_operators.Count > 0 && _operators.Peek() != "(")
                    {
                        _output.Enqueue(_operators.Pop());
                    }

                    if (_operators.Count > 0)
                        _operators.Pop();
                }

                // A function stays on the stack only until the token after it has been handled.
                if (_operators.Count > 0 && _operators.Count > 0 && _tokenHelper.IsFunction(_operators.Peek()))
                {
                    _output.Enqueue(_operators.Pop());
                }
            }

            // Only operators are flushed. A '(' left by an unclosed group stops the flush, so it
            // and anything beneath it stay out of the result.
            while (_operators.Count > 0 && _tokenHelper.IsOperator(_operators.Peek()))
            {
                _output.Enqueue(_operators.Pop());
            }

            var result = new string[_output.Count];
            int itemNumber = 0;

            /* we need to convert the output queue to a postfix expression */
            while (_output.Count > 0)
            {
                // Dequeue order is output order, so the array reads as the postfix expression from
                // left to right.
                result[itemNumber] = _output.Dequeue();
                itemNumber++;
            }

            return result;
        }

        #endregion
    }
}
