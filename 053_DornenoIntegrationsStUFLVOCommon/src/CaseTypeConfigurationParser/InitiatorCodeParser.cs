/*
 * Chooses an initiator code for an XML message by testing configured conditions in list order.
 * GetInitiatorCode returns the Code of the first condition whose Compare is blank or evaluates
 * true; otherwise it returns the configured unknown case type code. Parse rewrites #AND# and #OR#
 * to & and |, and AddDelimiter inserts commas. InfixTransformer reorders the tokens to postfix.
 * CreatePostFixResult replaces each name=value operand with True or False by looking the name up
 * in XmlMessage, and EvaluateStack folds the result.
 */
namespace Dorneno.Integrations.StUFLVO.Common.CaseTypeConfigurationParser
{
    using System;
    using System.Collections.Generic;
    using System.Collections;
    using System.Xml;
    using Common.BusinessExceptions;
    using log4net;

    /// <summary>
    /// InitiatorCodeParser
    /// </summary>
    public class InitiatorCodeParser
    {
        private readonly ILog logger = LogManager.GetLogger(typeof(InitiatorCodeParser));

        private IList<Condition> conditions;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="messageType">Message type</param>
        /// <param name="conditions">Conditions</param>
        /// <param name="xmlMessage">XML Message</param>
        public InitiatorCodeParser(string messageType, List<Condition> conditions, string xmlMessage)
        {
            XmlMessage = xmlMessage;
            MessageType = messageType;
            Conditions = conditions;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public InitiatorCodeParser()
        {
        }

        /// <summary>
        /// Gets or sets xml message
        /// </summary>
        public string XmlMessage { get; set; }

        /// <summary>
        /// Gets or sets message type
        /// </summary>
        public string MessageType { get; set; }

        /// <summary>
        /// Gets or sets conditions
        /// </summary>
        public IList<Condition> Conditions
        {
            // The first read with no list assigned loads from configuration using the current
            // MessageType, so MessageType must be set before that read. An empty list is cached,
            // but assigning null causes a fresh load on the next read.
            get { return this.conditions ?? (this.conditions = new Condition().GetConditions(MessageType)); }
            set { this.conditions = value; }
        }

        /// <summary>
        /// Get initiator code based on the incoming message
        /// </summary>
        /// <returns>Initiator code</returns>
        public string GetInitiatorCode()
        {
            this.logger.DebugFormat("GetInitiatorCode: Starts");

            string initiatorCode = Settings.Instance.UnknownCaseTypeCode;

            try
            {
                // Reading the property here fills the field that the loop below iterates.
                if (Conditions != null)
                {
                    foreach (Condition condition in this.conditions)
                    {
                        // A blank Compare matches unconditionally, so such a condition acts as a
                        // catch-all and any condition after it is never tested.
                        if (!string.IsNullOrWhiteSpace(condition.Compare))
                        {
                            bool result = this.Parse(condition.Compare);

                            if (result)
                            {
                                return condition.Code;
                            }
                        }
                        else
                        {
                            return condition.Code;
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                // Any failure, whether from configuration, XML loading or evaluation, is logged
                // and rethrown as the business exception with code BE120103.
                this.logger.Error(exception);
                throw new StUfLvoBusinessException("BE120103");
            }

            // This is reached only when no condition matched; the early returns skip this log
            // line.
            this.logger.DebugFormat("GetInitiatorCode: Ends");
            return initiatorCode;
        }

        private bool Parse(string expression)
        {
            bool result = false;

            expression = expression.Replace("#AND#", "&");
            expression = expression.Replace("#OR#", "|");

            string formattedExpression = AddDelimiter(expression);

            InfixTransformer transformer = new InfixTransformer();
            // Transform splits on commas itself, so the commas inserted by AddDelimiter are the
            // only token boundaries.
            string[] postFixArray = transformer.Transform(formattedExpression);

            if (postFixArray != null)
            {
                List<string> postFixString = CreatePostFixResult(postFixArray);

                // A single entry is one operand with no operator, so its True or False text is the
                // answer. An empty list goes to EvaluateStack and yields false.
                if (postFixString.Count == 1)
                {
                    result = Convert.ToBoolean(postFixString[0]);
                    return result;
                }
                else
                {
                    result = EvaluateStack(postFixString);
                }
            }

            return result;
        }

        /// <summary>
        /// A comma goes before each of ( ) | &amp; and before any character directly after ( or ).
        /// For example, "(A=1)" becomes ",(,A=1,)", whose leading comma gives an empty first token
        /// after splitting.
        /// </summary>
        private string AddDelimiter(string expression)
        {
            string formattedExpression = "";

            for (int i = 0; i < expression.Length; i++)
            {
                if (expression[i] == '(' ||
                    expression[i] == ')' ||
                    expression[i] == '|' ||
                    expression[i] == '&')
                    formattedExpression = formattedExpression + ',' + expression[i];
                else
                {
                    if (i > 0 && (expression[i - 1] == '(' || expression[i - 1] == ')')) formattedExpression = formattedExpression + ',' + expression[i];
                    else formattedExpression += expression[i];
                }
            }

            return formattedExpression;
        }

        private List<string> CreatePostFixResult(string[] postFixArray)
        {
            List<string> postFixString = new List<string>();

            foreach (string token in postFixArray)
            {
                if (token == "|" ||
                    token == "&")
                {
                    postFixString.Add(token);
                }
                else
                {
                    // Tokens without '=', such as parentheses or the empty first token, are
                    // dropped. For example, "Status=open" against <Status>Open</Status> adds
                    // "True", because the comparison ignores case.
                    string[] tokens = token.Split('=');

                    if (tokens.Length > 1)
                    {
                        // An expected value of "*" tests existence: the operand is True when any
                        // element with that local name is found.
                        if (tokens[1] != "*")
                        {
                            string nodevalue = ExtractNodeValue(tokens[0]);

                            bool result = string.Compare(nodevalue, tokens[1], StringComparison.OrdinalIgnoreCase) == 0 ? true : false;
                            postFixString.Add(result.ToString());
                        }
                        else
                        {
                            XmlNode node = ExtractNode(tokens[0]);

                            bool result = node != null ? true : false;
                            postFixString.Add(result.ToString());
                        }
                    }
                }
            }

            return postFixString;
        }

        /// <summary>
        /// Each operator folds the values it pops using itself. A non-final operator folds its two
        /// values, skipping '_' markers, and its result goes back under a '_' marker. The final operator
        /// skips markers and folds the whole stack. Example: "A B &amp; C |" gives B &amp;&amp; A,
        /// then C || that.
        /// </summary>
        private bool EvaluateStack(List<string> postFixString)
        {
            bool result = false;

            Stack stack = new Stack();

            // This is the 1-based position of the current token. The operator at the last position
            // is final and folds everything left on the stack.
            int eachtokennumber = 1;

            foreach (string token in postFixString)
            {
                if (token != "|" &&
                    token != "&")
                {
                    stack.Push(token);
                }
                else
                {
                    int itemcount = eachtokennumber != postFixString.Count ? 2 : stack.Count;
                    bool interimresult = false;

                    for (int i = 0; i < itemcount; i++)
                    {
                        if (stack.Count == 0)
                        {
                            break;
                        }

                        string item = (string)stack.Pop();

                        if (item == "_")
                        {
                            // For a non-final operator, a marker does not use up one of its two
                            // pops. For the final operator, a marker met first resets i, so the
                            // next value becomes the starting value.
                            if (eachtokennumber != postFixString.Count)
                            {
                                i--;
                            }
                            else if (i == 0) i = -1;

                            continue;
                        }

                        bool value = false;

                        // Any entry other than "True" or "False" counts as false.
                        if (item == "True" || item == "False")
                        {
                            value = Convert.ToBoolean(item);
                        }

                        if (i == 0)
                        {
                            interimresult = value;
                        }
                        else
                        {
                            if (token == "&") interimresult = interimresult && value;
                            if (token == "|") interimresult = interimresult || value;
                        }
                    }

                    // Trace of "True False & True |": the & at position 3 pops False then True and
                    // pushes "False" and a marker. The final | pops True, skips the marker, pops
                    // False and returns True.
                    if (eachtokennumber != postFixString.Count)
                    {
                        stack.Push(interimresult.ToString());

                        if (token == "&" || token == "|") stack.Push("_");
                    }
                    else
                    {
                        result = interimresult;
                    }
                }

                eachtokennumber++;
            }

            // The result is set only at the final operator, so a list ending in an operand returns
            // false.
            return result;
        }

        private string ExtractNodeValue(string extendedProperty)
        {
            XmlNode node = ExtractNode(extendedProperty);

            if (node != null)
            {
                // A text-only element gives its text. An element with no children, or a missing
                // element, gives the empty string.
                if (node.FirstChild != null)
                {
                    return node.FirstChild.Value;
                }
            }

            return string.Empty;
        }

        private XmlNode ExtractNode(string extendedProperty)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode extendedPropertyNode = new XmlDocument();

            // The message is parsed again on every call, once per operand. Malformed XML throws
            // here and is caught in GetInitiatorCode.
            xmlDoc.LoadXml(XmlMessage);

            if (xmlDoc.LocalName == extendedProperty) extendedPropertyNode = xmlDoc;

            if (xmlDoc.ChildNodes.Count > 0)
            {
                // Top-level nodes are searched in order, and the first non-null hit from Traverse
                // is kept.
                foreach (XmlNode docNode in xmlDoc.ChildNodes)
                {
                    extendedPropertyNode = Traverse(docNode, extendedProperty);

                    if (extendedPropertyNode != null)
                    {
                        break;
                    }
                }
            }

            if (extendedPropertyNode != null)
            {
                return extendedPropertyNode;
            }

            return null;
        }

        private XmlNode Traverse(XmlNode doc, string extendedProperty)
        {
            XmlNode extendedPropertyNode = null;

            // This is a depth-first, pre-order search: a node is tested before its children, and
            // names are compared on local name, ignoring case and prefix.
            if (string.Compare(doc.LocalName, extendedProperty, StringComparison.OrdinalIgnoreCase) == 0)
            {
                return doc;
            }
            else
            {
                // The first match in a child's subtree stops the scan; null means nothing in this
                // subtree matched.
                foreach (XmlNode childNode in doc.ChildNodes)
                {
                    extendedPropertyNode = Traverse(childNode, extendedProperty);

                    if (extendedPropertyNode != null)
                    {
                        break;
                    }
                }

                return extendedPropertyNode;
            }
        }
    }
}
