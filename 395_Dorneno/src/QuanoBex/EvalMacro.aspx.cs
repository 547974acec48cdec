/*
 * Lets an admin test a macro expression. The text is parsed by a MathParser with the application's
 * custom macro functions attached, and an input is built for each variable the parser finds. Once
 * values are posted, the expression is evaluated and its text, numeric and date results are shown.
 * Each request starts fresh: Page_Load calls ShowParameters, which parses and then builds the
 * parameter table, evaluates through ShowResult, or reports the parse error through ShowError.
 * Parameter values move between postbacks as form fields named param followed by the variable
 * name, either as visible inputs or, after a failed parse, as hidden ones.
 */
using System;
using System.Globalization;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Dorneno.QuanoBex;
using Dorneno.EvdaBex;
using Dorneno.Math;
using Dorneno.GaltaNia;

namespace QuanoBex
{
  public partial class EvalMacro : AdminBasePage
  {
    // Props for current WAPL.
    private string m_sMacro = string.Empty;
    /// <summary>
    /// True when there is macro text, and still true after a leading "=" has been removed.
    /// </summary>
    private bool m_bMacro;
    /// <summary>
    /// Set when the parser accepts the expression; ShowResult clears it again if date formatting
    /// returns only the format.
    /// </summary>
    private bool m_bMacroOK;
    /// <summary>
    /// True when at least one parameter value was posted, or when the macro needs no parameters;
    /// together with m_bMacroOK it decides whether ShowResult runs.
    /// </summary>
    private bool m_bParametersPresent;
    /// <summary>
    /// Created anew in each ShowParameters call and null until then, which ShowError checks.
    /// </summary>
    private MathParser mpParser;

    /// <summary>
    /// Takes culture settings from the user's language; for example "en" gives the specific culture
    /// en-US, so Culture becomes "en-US" and UICulture "en". On any failure the exception is traced
    /// and the defaults stay.
    /// </summary>
    protected override void InitializeCulture()
    {
      try
      {
        // Use the culture of the user's language

        CultureInfo cultureInfo = CultureInfo.CreateSpecificCulture(QuanoBexGlobal.Application.User.Language.ToLower());
        UICulture = cultureInfo.TwoLetterISOLanguageName;
        Culture = cultureInfo.Name;
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.Write(ex);
      }

      base.InitializeCulture();
    }

    protected void Page_Load(object sender, EventArgs e)
    {
      // An unapproved user gets the page as it is in the markup: no button texts are set and
      // nothing is parsed.
      if (System.Web.Security.Membership.GetUser().IsApproved == false)
      {
        return;
      }

      spanTestMacroResult.InnerText = string.Empty;

      btnCommitChanges.Text = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_COMMIT_CHANGES");
      btnShowParameters.Text = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_SHOW_PARAMETERS");

      // The query value seeds the text box only on the first request; on postbacks the typed text
      // is kept.
      if (!this.IsPostBack && Request.QueryString["macrotext"] != null)
      {
        macrotext.Text = DornenoGlobal.ConvertNullAndTrim(Request.QueryString["macrotext"]);
      }

      // Parsing and evaluation run on every request, so any postback, whichever button caused it,
      // re-tests the current text.
      ShowParameters();
    }

    /// <summary>
    /// Drives one test run. It cleans the text, parses it, then either builds the parameter table,
    /// evaluates directly when there are no variables, or shows the error. Any exception is traced
    /// and swallowed.
    /// </summary>
    private void ShowParameters()
    {
      try
      {
        m_sMacro = macrotext.Text;
        m_bMacro = m_sMacro.Length > 0;
        m_bMacroOK = false;

        if (m_bMacro)
        {
          // Empty argument lists become "#" before parsing; for example "NOW()+1" becomes
          // "NOW#+1".
          string sMacro = m_sMacro.Replace("()", "#");

          int nPos = sMacro.IndexOf("@display:");
          // Cuts off a display suffix, so "A+B@display:x" is parsed as "A+B"; a suffix at position
          // 0 is not cut.
          if (nPos > 0)
          {
            sMacro = sMacro.Substring(0, nPos);
          }

          // Runs after the display cut, so "=A+B@display:x" ends up as "A+B". A lone "=" leaves an
          // empty expression and clears m_bMacro.
          if (sMacro.StartsWith("="))
          {
            sMacro = sMacro.Substring(1);
            m_bMacro = sMacro.Length > 0;
          }

          // Create a new parser instance
          mpParser = new MathParser();
          // Attaches the application's custom macro functions to the fresh parser before the
          // expression is stored.
          new DornenoMacro(QuanoBexGlobal.Application).SetCustomMacroFnHandler(mpParser);
          m_bMacroOK = mpParser.StoreExpression(sMacro);

          if (!m_bMacroOK)
          {
            // On failure it tries once more with everything from the first "@" removed, so "A+B@X"
            // is retried as "A+B".
            int nAddressPos = sMacro.IndexOf("@");
            if (nAddressPos != -1)
            {
              sMacro = sMacro.Substring(0, nAddressPos);
              m_bMacroOK = mpParser.StoreExpression(sMacro);
            }
          }

          if (m_bMacroOK)
          {
            // VarTop is the count of variable names the parser found; it is also the upper bound
            // of the 1-based loop in ShowParametersTableControls.
            if (mpParser.VarTop > 0)
            {
              ShowParametersTable();
            }
            else
            {
              spanTestMacroResult.InnerHtml = "<br/><label id='errmsg'>" + Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_NO_PARAMETERS_FOUND") + "</label><br/>";
              // With no variables the macro counts as having all its parameters, so it is
              // evaluated at once.
              m_bParametersPresent = m_bMacro;
            }
          }
          else
          {
            ShowError();
          }
        }
        else
        {
          ShowError();
        }

        // After a failed parse, already entered parameter values are kept as hidden fields so a
        // corrected macro can reuse them.
        if (!m_bMacroOK)
        {
          HideParameters();
        }

        // Evaluates only a valid macro for which values were posted or none are needed, so the
        // first display of the table shows no result.
        if (m_bParametersPresent && m_bMacroOK)
        {
          ShowResult();
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Re-emits each non-empty posted param field as a hidden input in the panel; empty ones are
    /// dropped, and any exception is silently ignored.
    /// </summary>
    private void HideParameters()
    {
      try
      {
        foreach (String key in Request.Form.Keys)
        {
          // the parameter keys
          if (key.StartsWith("param"))
          {
            // only store parameter which are actually filled in.
            // else the parameter text value will be removed from the list
            string value = Request.Form[key];
            if (!String.IsNullOrEmpty(value))
            {
              HtmlInputHidden inputHidden = new HtmlInputHidden();
              inputHidden.Name = key;
              inputHidden.ID = key;
              inputHidden.Value = value;
              pnlMacroTester.Controls.Add(inputHidden);
            }
          }
        }
      }
      catch { }
    }

    /// <summary>
    /// Empties the panel first, so it holds only the new table: the header rows, one row per
    /// variable, and the test button.
    /// </summary>
    private void ShowParametersTable()
    {
      try
      {
        HtmlTable htParameterTable = new HtmlTable();
        htParameterTable.Attributes.Add("class", "tblTestMacroParameter");

        pnlMacroTester.Controls.Clear();
        ShowParametersTableHeader(htParameterTable);
        ShowParametersTableControls(htParameterTable);
        pnlMacroTester.Controls.Add(htParameterTable);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Adds two rows: an instruction cell spanning both columns at a fixed 25px height, then a
    /// heading row for parameter and value.
    /// </summary>
    private void ShowParametersTableHeader(HtmlTable htTable)
    {
      try
      {
        HtmlTableRow htTableRow = new HtmlTableRow();
        HtmlTableCell htTableCell = new HtmlTableCell("td");
        htTableCell.ColSpan = 2;
        htTableCell.InnerText = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_ENTER_PARAMETER_VALUES");
        htTableRow.Style.Add("height", "25px");
        htTableRow.Cells.Add(htTableCell);
        htTable.Rows.Add(htTableRow);

        htTableRow = new HtmlTableRow();
        htTableCell = new HtmlTableCell("th");
        htTableCell.ID = "thParameter";
        htTableCell.InnerText = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_PARAMETER");
        htTableRow.Cells.Add(htTableCell);

        htTableCell = new HtmlTableCell("th");
        htTableCell.ID = "thValue";
        htTableCell.InnerText = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO_PARAMETER_VALUE");
        htTableRow.Cells.Add(htTableCell);

        htTable.Rows.Add(htTableRow);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// For each variable it reads the posted value, loads it into the parser as a number and as
    /// text, and adds a row with an input whose name matches the field read on the next postback.
    /// </summary>
    private void ShowParametersTableControls(HtmlTable htTable)
    {
      try
      {
        HtmlTableRow htTableRow = null;
        HtmlTableCell htTableCell = null;
        HtmlInputText htInputText = null;
        Button btnTestMacro = null;

        String sParameterName = string.Empty;
        String sParameterValue = string.Empty;

        // Reset here, so it ends true only if at least one variable has a non-empty posted value.
        m_bParametersPresent = false;

        for (int index = 1; index <= mpParser.VarTop; index++)
        {
          sParameterName = DornenoGlobal.ConvertNullAndTrim(mpParser.get_VarName(index));

          try
          {
            // Reads the input that the previous request rendered under the same param name.
            sParameterValue = DornenoGlobal.ConvertNullAndTrim(Request.Form["param" + sParameterName]);
          }
          catch
          {
            sParameterValue = string.Empty;
          }

          if (sParameterValue.Length > 0)
          {
            m_bParametersPresent = true;
          }

          // Non-numeric or empty text is loaded as whatever ConvertStrToNum yields; date fields
          // may override it below.
          mpParser.set_VarSymb(sParameterName, DornenoGlobal.ConvertStrToNum(sParameterValue));

          // For a variable whose field type is date-time, the text is parsed as a date and stored
          // as an OLE Automation date number. The input then shows that number, not the typed
          // date.
          if (Dorneno.DornenoApp.App.ItemFieldType(sParameterName) == Dorneno.DornenoApp.App.FieldType.ftDateTime)
          {
            try
            {
              bool bTime = true;

              DateTime dt = DornenoDate.StringToDate(sParameterValue, ref bTime);
              // An unparsed date comes back as MinValue and leaves the number and text already
              // set.
              if (dt != System.DateTime.MinValue)
              {
                double dbl = dt.ToOADate();
                mpParser.set_VarSymb(sParameterName, dbl);
                sParameterValue = DornenoGlobal.ConvertNullAndTrim(dbl);
              }
            }
            catch
            {
            }
          }

          // The text value is set as well, after any date conversion, so text-based functions see
          // the same value the input shows.
          mpParser.set_VarStr(sParameterName, sParameterValue);

          htTableRow = new HtmlTableRow();
          htTableCell = new HtmlTableCell("td");
          htTableCell.ID = "tdParameter" + sParameterName;
          htTableCell.InnerText = sParameterName;
          htTableRow.Cells.Add(htTableCell);

          htTableCell = new HtmlTableCell("td");
          htInputText = new HtmlInputText();
          // Name and ID match the param prefix that ShowParametersTableControls and HideParameters
          // read back.
          htInputText.Name = "param" + sParameterName;
          htInputText.ID = "param" + sParameterName;
          htInputText.Value = sParameterValue;
          htTableCell.ID = "tdParameterValue" + sParameterName;
          htTableCell.Controls.Add(htInputText);
          htTableRow.Cells.Add(htTableCell);
          htTable.Rows.Add(htTableRow);
        }

        // Clicking the test button only posts the form back; the values are then read and the
        // macro evaluated during Page_Load.
        htTableRow = new HtmlTableRow();
        htTableCell = new HtmlTableCell("td");
        btnTestMacro = new Button();
        btnTestMacro.ID = "btnTestMacro";
        btnTestMacro.Text = Dorneno.QuanoBex.Resources.LoadString("TEST_MACRO");
        htTableCell.ID = "tdTestMacro";
        htTableCell.Controls.Add(btnTestMacro);
        htTableCell.ColSpan = 2;
        htTableRow.Cells.Add(htTableCell);
        htTable.Rows.Add(htTableRow);
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    private void ShowResult()
    {
      try
      {
        string sText = string.Empty;
        double dNum;

        // Eval returns the numeric result and fills sText by reference.
        dNum = mpParser.Eval(ref sText);

        string sMacroResult = string.Empty;

        sMacroResult = "<TABLE>";
        if (sText != null && sText.Length > 0)
        {
          sMacroResult += "<TR><TD>Text: </TD><TD>" + DornenoGlobal.HtmlEncode(sText) + "</TD></TR>";
        }

        string sFormat = string.Empty;
        // The format is taken from the full text box content, including any "@" suffix that
        // ShowParameters cut off before parsing.
        Dorneno.EvdaBex.DornenoField.FieldGetDefaultValue(macrotext.Text, out sFormat);
        string sResult = string.Empty;
        if (sFormat.Length > 0)
        {
          sResult = DornenoGlobal.ConvertNullAndTrim(mpParser.Dorneno_Format(DornenoGlobal.ConvertNumToStr(dNum), sFormat));
        }
        else
        {
          sResult = DornenoGlobal.ConvertNumToStr(dNum);
        }

        sMacroResult += "<TR><TD>Numeric: </TD><TD>" + sResult + "</TD></TR>";

        try
        {
          // Values outside the OLE Automation date range make FromOADate throw, which skips the
          // date row and leaves m_bMacroOK as it is; zero also gets no date row.
          DateTime dt = System.DateTime.FromOADate(dNum);
          if (dNum != 0.0)
          {
            sResult = DornenoGlobal.ConvertNullAndTrim(mpParser.Dorneno_Format(dNum, sFormat));
            if (sResult != sFormat)
            {
              sMacroResult += "<TR><TD>Date: </TD><TD>" + sResult + "</TD></TR>";
            }
            else
            {
              // When formatting returns the format string unchanged, the run is marked failed and
              // ShowError replaces the whole result.
              m_bMacroOK = false;
            }
          }
        }
        catch (Exception ex)
        {
          Trace.Write(ex.Message);
        }
        sMacroResult += "</TABLE>";

        if (m_bMacroOK == true)
        {
          // produce link for URL
          if (sText.ToLower().StartsWith("http://") || sText.ToLower().StartsWith("https://"))
          {
            spanTestMacroResult.InnerHtml = "<a href='" + Server.HtmlEncode(sText) + "' target='_blank'>" + Server.HtmlEncode(sText) + "</a>";
          }
          else
          {
            spanTestMacroResult.InnerHtml = sMacroResult;
          }
        }
        else
        {
          ShowError();
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }
    }

    /// <summary>
    /// Writes "Invalid macro" with the parser's error text to the result span and, when the error
    /// gives a position, shows the expression with the part from that position on in red. It then
    /// adds hidden inputs for query values whose key starts with param.
    /// </summary>
    private void ShowError()
    {
      // For an empty macro no parser was created, so nothing is written and the span stays as
      // Page_Load cleared it.
      if (mpParser == null)
      {
        return;
      }

      string sErrorDesc = mpParser.ErrorDescription;
      string sResult = "<br/><label id='errmsg'>" + "Invalid macro: " + sErrorDesc + "</label><br/>";
      try
      {
        int pos = sErrorDesc.IndexOf(" at pos: ");
        if (pos > 0)
        {
          // The number follows the 9-character marker " at pos: ". It is 1-based: for "=A+*B"
          // parsed as "A+*B" and pos 3, "A+" prints normally and "*B" in red.
          string[] strArr = sErrorDesc.Substring(pos + 9).Split(' ');
          if (strArr != null && strArr.Length > 0)
          {
            int iPos = DornenoGlobal.ConvertNullToInt32(strArr[0]);
            if (iPos > 0)
            {
              // Rebuilds the parsed text with the same "()" and "=" rules as ShowParameters so the
              // position lines up.
              string sParsed = m_sMacro.Replace("()", "#");
              if (sParsed.StartsWith("="))
              {
                sParsed = sParsed.Substring(1);
              }
              sResult += "<br />" + Server.HtmlEncode(sParsed.Substring(0, iPos - 1)) + "<font color='red'>" + Server.HtmlEncode(sParsed.Substring(iPos - 1)) + "</font><br />";
            }
          }
        }
        sResult += "<br />";

        string sKey = string.Empty;
        string sValue = string.Empty;
        // The prefix test ignores case, and each key and value is sanitized before being written
        // into a hidden input.
        for (int index = 0; index < Request.QueryString.Count; index++)
        {
          sKey = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Keys[index]);
          if (sKey.Length > 0)
          {
            if (sKey.StartsWith("param", StringComparison.OrdinalIgnoreCase))
            {
              sValue = Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString[index]);
              sResult += "<input type='hidden' name='" + Microsoft.Security.Application.Sanitizer.GetSafeHtmlFragment(Request.QueryString.Keys[index]) +
                "'value='" + Server.HtmlEncode(sValue) + "' />";
            }
          }
        }
      }
      catch (Exception ex)
      {
        System.Diagnostics.Trace.WriteLine(ex);
      }

      spanTestMacroResult.InnerHtml = sResult;
    }
  }
}
