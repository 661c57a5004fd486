/*
 * Holds one token of a parsed expression: its text in Name, its payload in Value and its role in
 * Type, with readers that convert Value. Error results reuse the same object: SetError replaces
 * Name with a message built from a table that the static constructor fills before first use.
 */
namespace VeldaZa.Evaluators {
  public class Element {
    public enum ErrorCode { InvalidNumberOfParameters, FunctionNotFound, DivideByZero, UndefinedOperator };

    public string  Name;
    public object  Value;

    public enum ElementType { Variable, Value, Operator, Function, Result,
      Bracket, Comma, Error };

    public ElementType Type;

    /// <summary>
    /// Message templates keyed by error code. The static constructor adds one for every ErrorCode
    /// member, so SetError's lookup finds each of them.
    /// </summary>
    static private System.Collections.Generic.IDictionary<ErrorCode, 

      string> m_errors;
    
    /// <summary>
    /// A failed conversion, such as the text abc, falls back to 0, and a null Value also converts
    /// to 0.
    /// </summary>
    public double ValueDouble {
      get {
        try {
          return System.Convert.ToDouble( Value );
        }
        catch {
        }
        return 0;
      }
    }

    public string ValueString {
      get {
        if( Value == null ) return "";
        return Value.ToString();
      }
    }

    /// <summary>
    /// Convert.ToInt32 rounds a double to the nearest even integer, so 2.5 gives 2 and 3.5 gives 4;
    /// a failed conversion gives 0.
    /// </summary>
    public int ValueInt {
      get {
        try {
          return System.Convert.ToInt32( Value );
        }
        catch {
        }
        return 0;
      }
    }

    /// <summary>
    /// Type is set only here; the shorter constructors leave it at Variable, the first member of
    /// ElementType.
    /// </summary>
    public Element( string name, object value, ElementType type ) : this( name, value ) {
      Type = type;
    }

    public Element( string name, object value ) : this( name ) {
      Value = value;
    }

    public Element( string name ) {
      Name = name;
    }

    public Element() {
    }

    public override string ToString() {
      return Name;
    }

    /// <summary>
    /// Callers read the message from Name once Type is Error. A template with no placeholder, such
    /// as DivideByZero's, ignores value.
    /// </summary>
    public void SetError( ErrorCode error, object value ) {
      string format = m_errors[error];

      Name = string.Format( format, value );
      Type = ElementType.Error;
    } // SetError

    static Element() {
      m_errors = new System.Collections.Generic.Dictionary
        <ErrorCode, string>();

      m_errors.Add( ErrorCode.InvalidNumberOfParameters, 
        "Invalid number of parameters in: {0}." );
      m_errors.Add( ErrorCode.FunctionNotFound, "Function: {0}, not found." );
      m_errors.Add( ErrorCode.DivideByZero, "Divide by Zero." );
      m_errors.Add( ErrorCode.UndefinedOperator, "Undefined operator: {0}." );
    } //static
  } // Element
}// namespace
