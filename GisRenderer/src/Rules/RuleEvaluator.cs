/*
 * Evaluates a style's rules for one feature row. Rules are checked in list order, and the first
 * enabled rule of the requested kind whose condition Accepted holds supplies the result. When
 * UseRules is off or nothing matches, the caller gets its fallback: the default colour, null or
 * -1.
 */
using System;
using DataProvider.Features;
using GisRenderer.Style;
using System.Drawing;
using GisRenderer.Layer;

namespace GisRenderer.Rules
{
	internal class RuleEvaluator
	{
		private RuleEvaluator()
		{
		}


		public static Color GetColor(
			ILayer layer, 
			IFeatureDataRow row, 
			IStyle style, 
			Rule.EValueType valueType,
			Color defaultColor)
		{
			if (style.UseRules)
			{
				foreach (Rule rule in style.Rules)
				{
					// Rules of other kinds are skipped, so a single Rules list can mix colour,
					// symbol and line-style rules.
					if (rule.Enabled && rule.ValueType == valueType)
					{
						object layerValue = layer.GetColumnValue(row, rule.ColumnName);
						object ruleValue = rule.ColumnValue;
						Rule.EOperator evOperator = rule.Operator;

						if (layerValue != null && Accepted(rule, layer, row))
						{
							//Check result value type
							object result = rule.ValueResult;
							// Only int or long results count, read as ARGB. A matched rule with
							// any other result type is passed over and the search goes on.
							if (result is int)
								return Color.FromArgb((int)result);

							if (result is long)
								return Color.FromArgb((int)(long)result);
						}
					}

				}//foreach rule
			}

			return defaultColor;
		}

		/// <summary>
		/// Return null if no symbol is applicable.
		/// </summary>
		public static Bitmap GetSymbol(
			ILayer layer,
			IFeatureDataRow row,
			IStyle style)
		{
			if (style.UseRules)
			{
				foreach (Rule rule in style.Rules)
				{
					// Disabled symbol rules are skipped.
					if (rule.Enabled && rule.ValueType == Rule.EValueType.Symbol)
					{
						object layerValue = layer.GetColumnValue(row, rule.ColumnName);
						object ruleValue = rule.ColumnValue;
						Rule.EOperator evOperator = rule.Operator;

						if (layerValue != null && rule.ValueResultImg != null && rule.ValueResult != null && Accepted(rule, layer, row))
						{
							return rule.ValueResultImg;
						}
					}
				}//foreach rule
			}

			return null;
		}

		/// <summary>
		/// Return -1 if no line style is applicable.
		/// </summary>
		public static int GetLineStyle(
			ILayer layer,
			IFeatureDataRow row,
			IStyle style)
		{
			if (style.UseRules)
			{
				foreach (Rule rule in style.Rules)
				{
					// Disabled line style rules are skipped. ValueResult is converted with
					// Convert.ToInt32, which throws on values it cannot convert.
					if (rule.Enabled && rule.ValueType == Rule.EValueType.LineStyle)
					{
						object layerValue = layer.GetColumnValue(row, rule.ColumnName);
						object ruleValue = rule.ColumnValue;
						Rule.EOperator evOperator = rule.Operator;

						if (rule.ValueResult != null && Accepted(rule, layer, row))
						{
							// PenStore accepts this number only when it lies within the DashStyle
							// range Solid to DashDotDot.
							return Convert.ToInt32(rule.ValueResult);
						}
					}
				}//foreach rule
			}

			return -1;
		}

		/// <summary>
		/// Reads the column value itself. A null or DBNull value never matches, even for NotEq.
		/// </summary>
		private static bool Accepted(Rule rule, ILayer layer, IFeatureDataRow feature)
		{
			object current = layer.GetColumnValue(feature, rule.ColumnName);
			if (current == null || current is DBNull)
				return false;

			// Eq and NotEq use Equals, so types must agree: a long 5 does not equal an int 5.
			if (rule.Operator == Rule.EOperator.Eq)
				return current.Equals(rule.ColumnValue);
			if (rule.Operator == Rule.EOperator.NotEq)
				return !current.Equals(rule.ColumnValue);

			// Ordering operators work only for comparable values. A non-comparable column value
			// can match only Eq or NotEq. For example, a current value of 10 against a rule value
			// of 5 gives comp > 0, so Gt and Gte accept it.
			if (current is IComparable)
			{
				int comp = (current as IComparable).CompareTo(rule.ColumnValue);
				if (comp == 0)
				{
					if (rule.Operator == Rule.EOperator.Lte || rule.Operator == Rule.EOperator.Gte)
						return true;
				}

				if (comp > 0)
				{
					if (rule.Operator == Rule.EOperator.Gt || rule.Operator == Rule.EOperator.Gte)
						return true;
				}

				if (comp < 0)
				{
					if (rule.Operator == Rule.EOperator.Lt || rule.Operator == Rule.EOperator.Lte)
						return true;
				}
			}

			return false;
		}

	}
}
