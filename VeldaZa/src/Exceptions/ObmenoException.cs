/*
 * Exception that wraps an inner exception with a message and a numeric code, which defaults to 0.
 */
using System;
namespace VeldaZa.Exceptions {
  public class ObmenoException : Exception {
    public int Code;
    public ObmenoException( Exception e, string msg, int code )
      : base( msg, e ) {
      Code = code;
    }

    public ObmenoException( Exception e, string msg )
      : this( e, msg, 0 ) {
    }
  }
}
