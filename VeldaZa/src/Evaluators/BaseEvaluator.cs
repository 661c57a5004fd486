namespace VeldaZa.Evaluators {
  /// <summary>
  /// State shared by the evaluators: the tokens from Parse, the postfix built from them and the
  /// error of the last run.
  /// </summary>
  public abstract class BaseEvaluator {
    protected System.Collections.Generic.List<Element> m_equation = 
      new System.Collections.Generic.List<Element>();
    protected System.Collections.Generic.List<Element> m_postfix = 
      new System.Collections.Generic.List<Element>();

    protected bool m_bError = false;
    protected string m_sErrorDescription = "None";

    /// <summary>
    /// Called with the name and arguments of a function the evaluator does not know.
    /// </summary>
    protected System.Func<string, object[], Element> m_defaultFunctionEvaluation;

    /// <summary>
    /// The variable tokens of the parsed expression. They are the same objects that Infix2Postfix
    /// puts into the postfix, so a Value set here is used by the next EvaluatePostfix.
    /// </summary>
    public System.Collections.Generic.List<Element> Variables {
      get {
        return m_equation.FindAll( el => el.Type == Element.ElementType.Variable );
      }
    }

    /// <summary>
    /// Numbers in expressions always use '.' as the decimal separator, whatever the culture. Text
    /// that is not a number gives 0.
    /// </summary>
    protected double ParseDouble( string str ) {
      double val;
      if( double.TryParse( str, System.Globalization.NumberStyles.Float, 
        System.Globalization.CultureInfo.InvariantCulture, out val ) ) {
        return val;
      }
      return 0;
    }
  } // BaseEvaluator
} // namespace
