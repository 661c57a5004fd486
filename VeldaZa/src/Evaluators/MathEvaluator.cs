namespace VeldaZa.Evaluators {
  /// <summary>
  /// Evaluates numeric expressions: Parse tokenises, Infix2Postfix reorders, EvaluatePostfix
  /// computes. They must run in that order. Operators: + - * / % ^; the functions are the ones
  /// the pseudo-column dialog offers (Cos() ... Round(,)).
  /// </summary>
  public class MathEvaluator : BaseEvaluator, IEvaluator {
    protected double m_result;

    private enum States { none, number, variable }

    public double Result {
      get {
        return m_result;
      }
    }

    /// <summary>
    /// Returns what the last EvaluatePostfix stored, or null when it failed (for example on a
    /// division by zero); the expression passed in is not parsed here.
    /// </summary>
    public object GetResult( string expression ) {
      if( m_bError ) return null;
      return Result;
    }

    /// <summary>
    /// A character-by-character state machine like TextEvaluator.Parse, without text literals.
    /// The character that ends a number or a name is read again as the start of a new token.
    /// </summary>
    public void Parse( string equation ) {
      States state = States.none;
      string str = "";

      m_bError = false;
      m_sErrorDescription = "None";
      m_equation.Clear();
      m_postfix.Clear();
      equation = equation.Trim();

      for( int k = 0; k < equation.Length; k++ ) {
        char c = equation[k];

        if( state == States.number ) {
          if( char.IsNumber( c ) || c == '.' ) {
            str = str + c;
            continue;
          }
          m_equation.Add( new Element( str, ParseDouble( str ), Element.ElementType.Value ) );
        }
        else if( state == States.variable ) {
          if( char.IsLetterOrDigit( c ) || c == '_' ) {
            str = str + c;
            continue;
          }
          // Only a name directly followed by "(" is a function.
          m_equation.Add( NewName( str, c == '(' ) );
        }

        state = States.none;
        str = "";
        if( c == ' ' ) continue;

        if( char.IsNumber( c ) ) {
          state = States.number;
          str = str + c;
        }
        else if( char.IsLetter( c ) || c == '_' ) {
          state = States.variable;
          str = str + c;
        }
        else {
          // Any other single character becomes its own token; unknown ones become operators,
          // which Evaluate rejects.
          Element sym = new Element( "" + c, 0, Element.ElementType.Operator );
          if( c == ',' ) {
            sym.Type = Element.ElementType.Comma;
          }
          else if( "()[]{}".IndexOf( c ) >= 0 ) {
            sym.Type = Element.ElementType.Bracket;
          }
          m_equation.Add( sym );
        }
      }

      // Flushes a token still pending when the input ends.
      if( state == States.number ) {
        m_equation.Add( new Element( str, ParseDouble( str ), Element.ElementType.Value ) );
      }
      else if( state == States.variable ) {
        m_equation.Add( NewName( str, false ) );
      }
    } // Parse

    /// <summary>
    /// A function, or a variable with Value 0; pi and e (any case) start with their constants.
    /// </summary>
    private Element NewName( string name, bool function ) {
      Element sym = new Element( name, 0, Element.ElementType.Variable );

      if( function ) {
        sym.Type = Element.ElementType.Function;
      }
      else if( name.Equals( "pi", System.StringComparison.OrdinalIgnoreCase ) ) {
        sym.Value = System.Math.PI;
      }
      else if( name.Equals( "e", System.StringComparison.OrdinalIgnoreCase ) ) {
        sym.Value = System.Math.E;
      }
      return sym;
    } // NewName

    /// <summary>
    /// Shunting-yard conversion, the same as TextEvaluator.Infix2Postfix. It appends to m_postfix
    /// without clearing it, so it must run once after each Parse.
    /// </summary>
    public void Infix2Postfix() {
      Element opr;
      System.Collections.Generic.Stack<Element> oprStack = 
        new System.Collections.Generic.Stack<Element>();

      foreach( Element sym in m_equation ) {
        if( sym.Type == Element.ElementType.Value || 
          sym.Type == Element.ElementType.Variable ) {
          m_postfix.Add( sym );
        }
        else if( sym.Name == "(" || sym.Name == "[" || sym.Name == "{" ) {
          oprStack.Push( sym );
        }
        else if( sym.Name == ")" || sym.Name == "]" || sym.Name == "}" ) {
          if( oprStack.Count > 0 ) {
            opr = oprStack.Pop();
            while( opr.Name != "(" && opr.Name != "[" && opr.Name != "{" ) {
              m_postfix.Add( opr );
              opr = oprStack.Pop();
            }
          }
        }
        else {
          if( oprStack.Count > 0 ) {
            opr = oprStack.Pop();
            while( oprStack.Count != 0 && IsOperation( opr ) &&
              Precedence( opr ) >= Precedence( sym ) ) {
              m_postfix.Add( opr );
              opr = oprStack.Pop();
            }

            if( IsOperation( opr ) && Precedence( opr ) >= Precedence( sym ) ) {
              m_postfix.Add( opr );
            }
            else {
              oprStack.Push( opr );
            }
          }
          oprStack.Push( sym );
        }
      }

      while( oprStack.Count > 0 ) {
        m_postfix.Add( oprStack.Pop() );
      }
    } // Infix2Postfix

    /// <summary>
    /// A stack machine. On the first error it sets m_bError and the message and returns.
    /// </summary>
    public void EvaluatePostfix() {
      Element symA, symB, result;
      System.Collections.Generic.Stack<Element> stack = 
        new System.Collections.Generic.Stack<Element>();
      System.Collections.Generic.List<Element> list = 
        new System.Collections.Generic.List<Element>();

      m_bError = false;
      foreach( Element sym in m_postfix ) {
        if( sym.Type == Element.ElementType.Operator ) {
          // A missing left operand counts as 0, so -x gives 0-x.
          symB = ( stack.Count == 0 ) ? null : stack.Pop();
          symA = ( stack.Count == 0 ) ? null : stack.Pop();
          result = Evaluate( symA, sym, symB );
        }
        else if( sym.Type == Element.ElementType.Function ) {
          // f(a,b,c) arrives as a b , c , f: the arguments are collected back to front.
          list.Clear();
          symA = ( stack.Count == 0 ) ? null : stack.Pop();

          if( symA != null && symA.Type == Element.ElementType.Comma ) {
            while( symA.Type == Element.ElementType.Comma ) {
              list.Add( stack.Pop() );
              symA = stack.Pop();
            }
            list.Add( symA );
            list.Reverse();
            result = EvaluateFunction( sym.Name, list.ToArray() );
          }
          else if( symA != null && ( symA.Type == Element.ElementType.Value ||
              symA.Type == Element.ElementType.Variable ||
              symA.Type == Element.ElementType.Result ) ) {
            result = EvaluateFunction( sym.Name, symA );
          }
          else {
            if( symA != null ) stack.Push( symA );
            result = EvaluateFunction( sym.Name );
          }
        }
        else {
          stack.Push( sym );
          continue;
        }

        if( result.Type == Element.ElementType.Error ) {
          m_bError = true;
          m_sErrorDescription = result.Name;
          return;
        }
        stack.Push( result );
      }

      // m_result is set only when exactly one element remains.
      if( stack.Count == 1 ) {
        m_result = stack.Pop().ValueDouble;
      }
    } // EvaluatePostfix

    //**************************************************************************
    private static bool IsOperation( Element sym ) {
      return sym.Type == Element.ElementType.Operator ||
        sym.Type == Element.ElementType.Function ||
        sym.Type == Element.ElementType.Comma;
    }

    protected int Precedence( Element sym ) {
      switch( sym.Type ) {
        case Element.ElementType.Bracket: return 5;
        case Element.ElementType.Function: return 4;
        case Element.ElementType.Comma: return 0;
        default:
          switch( sym.Name ) {
            case "^": return 3;
            case "*":
            case "/":
            case "%": return 2;
            case "+":
            case "-": return 1;
          }
          break;
      }
      return -1;
    } // Precedence

    protected Element Evaluate( Element sym1, Element opr, Element sym2 ) {
      if( sym1 == null ) sym1 = new Element( "0", 0 );
      if( sym2 == null ) sym2 = new Element( "0", 0 );
      Element result = new Element( sym1.Name + opr.Name + sym2.Name, 0,
        Element.ElementType.Result );
      double a = sym1.ValueDouble;
      double b = sym2.ValueDouble;

      switch( opr.Name ) {
        case "+": result.Value = a + b; break;
        case "-": result.Value = a - b; break;
        case "*": result.Value = a * b; break;
        case "^": result.Value = System.Math.Pow( a, b ); break;
        case "/":
        case "%":
          if( b == 0 ) {
            result.SetError( Element.ErrorCode.DivideByZero, null );
          }
          else {
            result.Value = ( opr.Name == "/" ) ? a / b : a % b;
          }
          break;
        default:
          result.SetError( Element.ErrorCode.UndefinedOperator, opr.Name );
          break;
      }
      return result;
    } // Evaluate

    /// <summary>
    /// Names match in any case. Log is base 10, Ln natural, Logn(x,base), Round(x,decimals).
    /// Unknown names go to m_defaultFunctionEvaluation when it is set.
    /// </summary>
    protected Element EvaluateFunction( string name, params object[] args ) {
      Element result = new Element( name + "(" + string.Join( ",", args ) + ")", 0,
        Element.ElementType.Result );
      System.Func<double, double> fn = null;
      int count = 1;

      switch( name.ToLower() ) {
        case "cos": fn = System.Math.Cos; break;
        case "sin": fn = System.Math.Sin; break;
        case "tan": fn = System.Math.Tan; break;
        case "cosh": fn = System.Math.Cosh; break;
        case "sinh": fn = System.Math.Sinh; break;
        case "tanh": fn = System.Math.Tanh; break;
        case "acos": fn = System.Math.Acos; break;
        case "asin": fn = System.Math.Asin; break;
        case "atan": fn = System.Math.Atan; break;
        case "log": fn = System.Math.Log10; break;
        case "ln": fn = System.Math.Log; break;
        case "sqrt": fn = System.Math.Sqrt; break;
        case "abs": fn = System.Math.Abs; break;
        case "exp": fn = System.Math.Exp; break;
        case "logn":
        case "round":
          count = 2;
          break;
        default:
          if( m_defaultFunctionEvaluation != null ) {
            return m_defaultFunctionEvaluation( name, args );
          }
          result.SetError( Element.ErrorCode.FunctionNotFound, name );
          return result;
      }

      if( args.Length != count ) {
        result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
      }
      else if( fn != null ) {
        result.Value = fn( ((Element)args[0]).ValueDouble );
      }
      else if( name.ToLower() == "logn" ) {
        result.Value = System.Math.Log( ((Element)args[0]).ValueDouble, ((Element)args[1]).ValueDouble );
      }
      else {
        result.Value = System.Math.Round( ((Element)args[0]).ValueDouble, ((Element)args[1]).ValueInt );
      }
      return result;
    } // EvaluateFunction
  } // class
} // namespace
