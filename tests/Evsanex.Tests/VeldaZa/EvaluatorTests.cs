/*
 * Tests for the expression evaluators and the program-wide exception handler. An expression is
 * parsed and turned into postfix once by Prepare, then Run fills the variables by position and
 * evaluates, so the same evaluator can be reused for each feature. The last test registers a
 * delegate with ExceptionHandler, raises a Windows Forms thread exception, and always unregisters
 * it so the shared handler does not leak into other tests.
 */
using System;
using System.Windows.Forms;
using VeldaZa.ErrorHandler;
using VeldaZa.Evaluators;
using Xunit;

namespace Evsanex.Tests.VeldaZa
{
    /// <summary> Pseudo-column expressions the way AbstractLayer runs them, and the program's error handler. </summary>
    public class EvaluatorTests
    {
        static IEvaluator Prepare(IEvaluator evaluator, string expression)
        {
            evaluator.Parse(expression);
            evaluator.Infix2Postfix();
            return evaluator;
        }

        static object Run(IEvaluator evaluator, string expression, params object[] values)
        {
            // AbstractLayer fills the variables in order and then evaluates the cached postfix.
            var variables = evaluator.Variables;
            // Every occurrence of a name is its own slot in order of appearance, so x*x + y*y
            // takes four values.
            for (int i = 0; i < values.Length; i++) variables[i].Value = values[i];
            evaluator.EvaluatePostfix();
            return evaluator.GetResult(expression);
        }

        [Fact]
        public void TextExpressionJoinsVariablesAndFunctions()
        {
            const string expr = "Left(NAME, 3) + \"-\" + ToUpper(CODE)";
            var ev = Prepare(new TextEvaluator(), expr);
            // Left("Praha", 3) gives "Pra", and ToUpper("ab") gives "AB", joined with "-".
            Assert.Equal("Pra-AB", Run(ev, expr, "Praha", "ab"));
        }

        [Fact]
        public void MathExpressionIsRefilledPerFeature()
        {
            const string expr = "Round(Sqrt(x*x + y*y), 2) + area / 2 ^ 2";
            var ev = Prepare(new MathEvaluator(), expr);
            // With x = 3 and y = 4 the root is 5. Power binds before division, so 10 / 2 ^ 2 =
            // 2.5, total 7.5. Refilled with x = 6, y = 8, area = 0 it gives 10 + 0.
            Assert.Equal(7.5, Run(ev, expr, 3, 3, 4, 4, 10.0));
            Assert.Equal(10.0, Run(ev, expr, 6, 6, 8, 8, 0));
        }

        [Fact]
        public void DivisionByZeroGivesNoResult()
        {
            const string expr = "x / (y - 4)";
            var ev = Prepare(new MathEvaluator(), expr);
            // y = 4 makes the divisor zero, and the result is null rather than an exception or
            // infinity.
            Assert.Null(Run(ev, expr, 1, 4));
        }

        [Fact]
        public void UiThreadErrorIsShownThroughDelegate()
        {
            string shown = null;
            ExceptionHandler.AddHandler(message => shown = message, false, true, false, "test");
            try
            {
                // OnThreadException raises Application.ThreadException, and the registered
                // delegate receives the exception's Message.
                Application.OnThreadException(new InvalidOperationException("boom"));
            }
            finally
            {
                // The handler is static, so it is removed in finally even if raising fails.
                ExceptionHandler.RemoveHandler();
            }
            Assert.Equal("boom", shown);
        }
    }
}
