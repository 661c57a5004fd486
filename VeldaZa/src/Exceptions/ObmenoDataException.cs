/*
 * Exception that carries, along with its message, the data involved and a tag saying whether that
 * data is text, HTML or data interchange.
 */
using System;
namespace VeldaZa.Exceptions {
  public class ObmenoDataException : Exception {
    public enum EDataType { Text, Html, DataInterchange };
    public object Data;
    public EDataType DataType;

    public ObmenoDataException( string msg, object data, EDataType dataType )
      : base( msg ) {
        Data     = data;
        DataType = dataType;
    }
  }
}
