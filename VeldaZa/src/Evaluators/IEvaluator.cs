/*
 * Declares members for parsing an expression, converting infix to postfix, evaluating postfix,
 * exposing variables and returning a result.
 */
using System.Collections.Generic;

namespace VeldaZa.Evaluators
{
	public interface IEvaluator
	{
		void Parse(string expression);
		void Infix2Postfix();
		List<Element> Variables { get;}
		void EvaluatePostfix();
		object GetResult(string expression);
	}
}
