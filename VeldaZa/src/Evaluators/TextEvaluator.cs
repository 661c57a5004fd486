/*
 * Evaluates text expressions made of quoted strings, numbers, names, the + operator and string
 * functions, and produces a string. Parse turns the input into tokens in m_equation, Infix2Postfix
 * reorders them into m_postfix with an operator stack, and EvaluatePostfix runs m_postfix on a
 * value stack and stores the final value in m_result, which Result and GetResult return. The three
 * must be called in that order: Parse clears both lists, while Infix2Postfix only appends. Errors
 * stop evaluation and are reported through m_bError and m_sErrorDescription rather than thrown.
 */
namespace VeldaZa.Evaluators {
  public class TextEvaluator : BaseEvaluator, IEvaluator {
    /// <summary>
    /// Parse does not reset this, so a run that ends with other than one stack entry leaves the
    /// previous text in place.
    /// </summary>
    protected string m_result;

    /// <summary>
    /// none is between tokens, number collects digits, variable collects a name, and text collects
    /// a quoted string.
    /// </summary>
    private enum States { none, number, variable, text }

    public string Result {
      get {
        return m_result;
      }
    }

    /// <summary>
    /// The expression argument is ignored; this returns whatever the last EvaluatePostfix stored.
    /// </summary>
    public object GetResult( string expression ) {
      return Result;
    }

    /// <summary>
    /// Scans the trimmed input once, one character at a time, in a state machine where each state
    /// closes its token on the first character it cannot take. For example, left("abc", 2) yields
    /// left as Function, ( as Bracket, abc as Value, a Comma, 2 as Value and ) as Bracket.
    /// </summary>
    public void Parse( string equation ) {
      int state = (int)States.none;
      string str = "";
      Element sym;
      bool backslash = false;

      m_bError = false;
      m_sErrorDescription = "None";
      m_equation.Clear();
      m_postfix.Clear();
      equation = equation.Trim();  

      for( int k = 0; k < equation.Length;  k++ ) {
        switch( state ) {
          case (int)States.none:
            // Spaces between tokens are dropped, and the opening quote itself never becomes part
            // of the string.
            if( equation[k] == ' ' ) continue;

            if( equation[k] == '"' ) {
              state = (int)States.text;
              continue;
            }

            if( char.IsNumber( equation[k] ) ) {
              state = (int)States.number;
              str = str + equation[k];
            }
            else if( char.IsLetter( equation[k] ) || equation[k] == '_' ) {
              state = (int)States.variable;
              str = str + equation[k];
            }
            else {
              // Any other single character, such as - or *, becomes an Operator token here, but
              // Evaluate handles only +.
              sym = new Element( "" + equation[k], 0 );

              // All three bracket kinds get the same type; Infix2Postfix tells opening brackets
              // from closing ones by Name.
              switch( sym.Name ) {
                case ",":
                  sym.Type = Element.ElementType.Comma;
                  break;
                case "(":
                case ")":
                case "[":
                case "]":
                case "{":
                case "}":
                  sym.Type = Element.ElementType.Bracket;
                  break;
                default:
                  sym.Type = Element.ElementType.Operator;
                  break;
              }

              m_equation.Add( sym );
            }
            break;
          case (int)States.number:
            // Dots are accepted any number of times, and letters inside a number are skipped
            // without ending it, so 12ab3 is read as 123.
            if( char.IsNumber( equation[k] ) || equation[k] == '.' ) {
              str = str + equation[k];
            }
            else if( char.IsLetter( equation[k] ) ) {
              // ignore
            }
            else {
              // The character that ended the number is tokenised here too, since the loop moves
              // past it; a space is dropped.
              state = (int)States.none;
              sym = new Element( str, ParseDouble( str ), 
                Element.ElementType.Value );
              m_equation.Add( sym );
              str = "";
              if( equation[k] == ' ' ) break;

              sym = new Element( "" + equation[k], 0 );
              switch( sym.Name ) {
                case ",":
                  sym.Type = Element.ElementType.Comma;
                  break;
                case "(":
                case ")":
                case "[":
                case "]":
                case "{":
                case "}":
                  sym.Type = Element.ElementType.Bracket;
                  break;
                default:
                  sym.Type = Element.ElementType.Operator;
                  break;
              }
              m_equation.Add( sym );
              str = "";
            }
            break;
          case (int)States.text:
            // The backslash is not kept; it only makes the next character literal, so \" inside a
            // string adds a quote instead of closing the string.
            if( equation[k] == '\\' ){
              backslash = true;
            }
            else if(  equation[k] == '"' && !backslash ) {
              state = (int)States.none;
              // Name and Value both hold the text without its quotes; an empty pair of quotes
              // gives a Value token holding an empty string.
              sym = new Element( str, str, Element.ElementType.Value );
              m_equation.Add( sym );

              str = "";
            }
            else {
              str = str + equation[k];
              if( backslash ) backslash = false;
            }
            break;
          case (int)States.variable:
            // Digits and underscores may follow the first letter, so x_1 is one name.
            if( char.IsLetterOrDigit( equation[k] ) || equation[k] == '_' ) {
              str = str + equation[k];
            }
            else {
              state = (int)States.none;
              sym = new Element( str, 0 );
              // Only a ( directly after the name makes it a Function. With a space in between, as
              // in left (, the name stays a Variable.
              if( equation[k] == '(' ) {
                sym.Type = Element.ElementType.Function;
              }
              else {
                // pi and e, in any case, carry their math constants; other names keep Value 0,
                // which ValueString later turns into 0.
                if( sym.Name.Equals( "pi", 
                  System.StringComparison.OrdinalIgnoreCase ) ) {
                    sym.Value = System.Math.PI;
                }
                else if( sym.Name.Equals( "e", 
                  System.StringComparison.OrdinalIgnoreCase ) ) {
                    sym.Value = System.Math.E;
                }
                sym.Type = Element.ElementType.Variable;
              }
              m_equation.Add( sym );

              str = "";

              // The character that ended the name is tokenised as in the none state, so a ( after
              // a function name also becomes a Bracket token.
              if( equation[k] != ' ' ) {
                sym = new Element( "" + equation[k], 0 );
                switch( sym.Name ) {
                  case ",":
                    sym.Type = Element.ElementType.Comma;
                    break;
                  case "(":
                  case ")":
                  case "[":
                  case "]":
                  case "{":
                  case "}":
                    sym.Type = Element.ElementType.Bracket;
                    break;
                  default:
                    sym.Type = Element.ElementType.Operator;
                    break;
                }
                m_equation.Add( sym );
              }
            }
            break;
        }
      }

      // The loop closes a token only when a following character arrives, so a number or name at
      // the very end of the input is added here.
      if( str != "" ) {
        sym = new Element( str );
        if( state == (int)States.number ) {
          sym.Value = ParseDouble( str );
          sym.Type = Element.ElementType.Value;
        }
        else { //variable
          if( sym.Name.Equals( "pi", 
            System.StringComparison.OrdinalIgnoreCase ) ) {
              sym.Value = System.Math.PI;
          }
          else if( sym.Name.Equals( "e", 
              System.StringComparison.OrdinalIgnoreCase ) ) {
                sym.Value = System.Math.E;
          }
          else {
            sym.Value = 0;
          }
          sym.Type = Element.ElementType.Variable;
        }

        m_equation.Add( sym );
      }
    }// Parse

    /// <summary>
    /// Shunting-yard conversion. Values and variables go straight to the output, opening brackets
    /// are pushed, and a closing bracket pops operators to the output down to its opening bracket,
    /// which is dropped. A function stays on the stack past its brackets and is emitted when the
    /// next operator arrives or at the end. For left("abc", 2) the output is abc, 2, comma, left.
    /// </summary>
    public void Infix2Postfix() {
      Element opr, symA;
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
          // Emits operators, functions and commas that bind at least as tightly as sym. The while
          // loop stops before popping the last stack entry, so the last popped entry is tested
          // again below and pushed back if it does not qualify. A comma has precedence 0, so a
          // second comma emits the first: substr("abcdef", 1, 3) gives abcdef, 1, comma, 3, comma,
          // substr.
          if( oprStack.Count > 0 ) {
            opr = oprStack.Pop();
            while( oprStack.Count != 0 &&
              ( opr.Type == Element.ElementType.Operator ||
              opr.Type == Element.ElementType.Function ||
              opr.Type == Element.ElementType.Comma ) &&
              Precedence( opr ) >= Precedence( sym ) ) {

              m_postfix.Add( opr );
              opr = oprStack.Pop();
            }

            if( ( opr.Type == Element.ElementType.Operator ||
                opr.Type == Element.ElementType.Function ||
                opr.Type == Element.ElementType.Comma ) &&
                Precedence( opr ) >= Precedence( sym ) ) {
              m_postfix.Add( opr );
            }
            else {
              oprStack.Push( opr );
            }
          }
          // The incoming token always ends on the stack, above anything that was put back.
          oprStack.Push( sym );
        }// else
      }// foreach

      // The remaining entries, functions included, are emitted in stack order.
      while( oprStack.Count > 0 ) {
        symA = oprStack.Pop();
        m_postfix.Add( symA );
      }
    }// Infix2Postfix

    /// <summary>
    /// Evaluates the postfix list on a stack. Values, variables and results are pushed, and + pops
    /// its right operand and then its left. Comma tokens fall through to the final branch and are
    /// pushed too, so they mark argument boundaries for the function that follows.
    /// </summary>
    public void EvaluatePostfix() {
      Element symA, symB, result;
      System.Collections.Generic.Stack<Element> stack = 
        new System.Collections.Generic.Stack<Element>();
      System.Collections.Generic.List<Element> list = 
        new System.Collections.Generic.List<Element>();

      m_bError = false;
      foreach( Element sym in m_postfix ) {
        if( sym.Type == Element.ElementType.Value || 
            sym.Type == Element.ElementType.Variable ||
            sym.Type == Element.ElementType.Result ) {
          stack.Push( sym );
        }
        else if( sym.Type == Element.ElementType.Operator ) {
          // A missing operand is passed as null, and Evaluate replaces a missing left operand with
          // 0.
          symB = ( stack.Count == 0 ) ? null : stack.Pop();
          symA = ( stack.Count == 0 ) ? null : stack.Pop();

          result = Evaluate( symA, sym, symB );

          // SetError put the message in result.Name, and that message becomes the error
          // description; stopping here leaves Result unchanged.
          if( result.Type == Element.ElementType.Error ) {
            m_bError = true;
            m_sErrorDescription = result.Name;
            return;
          }
          stack.Push( result );
        }
        else if( sym.Type == Element.ElementType.Function ) {
          list.Clear();

          symA = ( stack.Count == 0 ) ? null : stack.Pop();

          // With a single plain element on top, the function receives exactly that one argument.
          if( symA != null && ( symA.Type == Element.ElementType.Value ||
              symA.Type == Element.ElementType.Variable ||
              symA.Type == Element.ElementType.Result ) ) {
                result = EvaluateFunction( sym.Name, symA );
                if( result.Type == Element.ElementType.Error ) {
                  m_bError = true;
                  m_sErrorDescription = result.Name;
                  return;
                }
                stack.Push( result );
          }
          else if( symA != null && symA.Type == Element.ElementType.Comma ) {
            // Each comma on top sits above the argument that followed it: pop that argument, then
            // the entry below it, and repeat while that entry is another comma. For abcdef, 1,
            // comma, 3, comma this collects 3, then 1, then abcdef, and Reverse restores call
            // order.
            while( symA.Type == Element.ElementType.Comma ) {
              symA = stack.Pop();
              list.Add( symA );

              symA = stack.Pop();
            }
            
            list.Add( symA );
            list.Reverse();

            result = EvaluateFunction( sym.Name, list.ToArray() );
            if( result.Type == Element.ElementType.Error ) {
              m_bError = true;
              m_sErrorDescription = result.Name;
              return;
            }
            stack.Push( result );
          }
          else {
            // Anything else, if present, is pushed back, and the function is called with no arguments.
            if( symA != null ) stack.Push( symA );
            result = EvaluateFunction( sym.Name );
            if( result.Type == Element.ElementType.Error ) {
              m_bError = true;
              m_sErrorDescription = result.Name;
              return;
            }
            stack.Push( result );
          }
        }
        else {
          stack.Push( sym );
        }
      }

      // Only an evaluation that leaves exactly one entry updates m_result, and a null Value is
      // stored as an empty string.
      if( stack.Count == 1 ) {
        result = stack.Pop();
        m_result = ( result.Value == null ) ? "" : result.Value.ToString();
      }
    } // EvaluatePostfix

    //**************************************************************************
    protected int Precedence( Element sym ) {
      // Bracket is 5, Function 4, + 1, Comma 0 and any other operator -1, so a function is emitted
      // before any operator or comma that follows it.
      switch( sym.Type ) {
        case Element.ElementType.Bracket: return 5;
        case Element.ElementType.Function: return 4;
        case Element.ElementType.Comma: return 0;
        default:
          switch( sym.Name ) {
            case "+": return 1;
          }
          break;
      }
      return -1;
    } // Precedence

    /// <summary>
    /// Only + is defined, and it joins the string forms of both operands, so numbers are joined as
    /// text rather than added. A missing left operand becomes an element whose text is 0, so a
    /// leading + puts 0 in front. Any other operator name gives an UndefinedOperator error.
    /// </summary>
    protected Element Evaluate( Element sym1, Element opr, Element sym2 ) {
      if( sym1 == null ) sym1 = new Element( "0", 0 );
      Element result = new Element( sym1.Name + opr.Name + sym2.Name, 0,
        Element.ElementType.Result );

      switch( opr.Name ) {
        case "+":
          result.Value = sym1.ValueString + sym2.ValueString;
          break;

        default:
          result.SetError( Element.ErrorCode.UndefinedOperator, opr.Name );
          break;
      }

      return result;
    } // Evaluate

    /// <summary>
    /// Each case checks the argument count first and reports InvalidNumberOfParameters on a
    /// mismatch. The result's Name records the call, with arguments separated by an apostrophe.
    /// </summary>
    protected Element EvaluateFunction( string name, params object[] args ) {
      Element result = new Element( "", 0, Element.ElementType.Result );
      string str;
      int start, length;
      string src;
      int n;
    
      // Matching uses the lower-cased name, so Left and LEFT both reach left.
      switch( name.ToLower() ) {
        case "trim":
          if( args.Length == 1 ) {
            result.Name =  name + "(" +  
              ((Element)args[0]).Value.ToString() + ")";
            result.Value = ((Element)args[0]).ValueString.Trim();
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "trimstart":
          if( args.Length == 1 ) {
            result.Name =  name + "(" +  
              ((Element)args[0]).Value.ToString() + ")";
            result.Value = ((Element)args[0]).ValueString.TrimStart();
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "trimend":
          if( args.Length == 1 ) {
            result.Name =  name + "(" +  
              ((Element)args[0]).Value.ToString() + ")";
            result.Value = ((Element)args[0]).ValueString.TrimEnd();
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "tolower":
          if( args.Length == 1 ) {
            result.Name =  name + "(" +  
              ((Element)args[0]).Value.ToString() + ")";
            result.Value = ((Element)args[0]).ValueString.ToLower();
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "toupper":
          if( args.Length == 1 ) {
            result.Name =  name + "(" +  
              ((Element)args[0]).Value.ToString() + ")";
            result.Value = ((Element)args[0]).ValueString.ToUpper();
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "left":
          if( args.Length == 2 ) {
            result.Name =  name + "(" + 
              ((Element)args[0]).Value.ToString() + "'" + 
              ((Element)args[1]).Value.ToString() + ")";
            str = ((Element)args[0]).ValueString;
            n = ((Element)args[1]).ValueInt;
            if( str != null ) {
              // Takes at most n characters: left of abc with 5 gives abc.
              result.Value = str.Substring( 0, System.Math.Min( str.Length, n ) );
            }
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "right":
          if( args.Length == 2 ) {
            result.Name =  name + "(" + 
              ((Element)args[0]).Value.ToString() + "'" + 
              ((Element)args[1]).Value.ToString() + ")";
            src = ((Element)args[0]).ValueString;
            n = ((Element)args[1]).ValueInt;
            // Takes the last n characters, or the whole string when n exceeds its length: right of
            // abcdef with 2 gives ef.
            result.Value = src.Substring( System.Math.Max( 0, src.Length - n ) );
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        case "substr":
          if( args.Length == 3 ) {
            result.Name =  name + "(" + 
              ((Element)args[0]).Value.ToString() + "'" + 
              ((Element)args[1]).Value.ToString() + "'" +
              ((Element)args[2]).Value.ToString() + ")";
            src = ((Element)args[0]).ValueString;
            start = ((Element)args[1]).ValueInt;
            length = ((Element)args[2]).ValueInt;
            // A start outside 0 to the string length gives an empty string. Otherwise length is
            // cut to what remains, so substr of abcdef with 4 and 10 gives ef.
            if( start < 0 || start > src.Length ) {
              result.Value = "";
            }
            else {
              result.Value = src.Substring( start, 
                System.Math.Min( src.Length - start, length ) );
            }
          }
          else {
            result.SetError( Element.ErrorCode.InvalidNumberOfParameters, name );
          }
          break;
        default:
          if( m_defaultFunctionEvaluation != null ) {
            // The fallback's element replaces the prepared result entirely, so its Type decides
            // whether EvaluatePostfix sees an error.
            result = m_defaultFunctionEvaluation( name, args );
          }
          else {
            result.SetError( Element.ErrorCode.FunctionNotFound, name );
          }
          break;
      }// switch

      return result;
    } // EvaluateFunction
  }// class
} //namespace
