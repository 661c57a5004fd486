/*
 * Describes one conditional override for a style. A named column's value is compared with
 * ColumnValue using Operator, and when the comparison holds, ValueResult (or ValueResultImg for
 * symbols) supplies the kind of value named by ValueType.
 */
using System;
using System.Drawing;

namespace GisRenderer.Rules
{
	public class Rule : ICloneable
	{
		public enum EOperator
		{
			Eq,
			NotEq,
			Gt,
			Lt,
			Gte,
			Lte,
		}

		public enum EValueType
		{
			OutlineColor,
			FillColor,
			BackgroundColor,
			Symbol,
			LineStyle,
		}


		/// <summary>
		/// New rules start enabled. ValueType and Operator default to their first members,
		/// OutlineColor and Eq.
		/// </summary>
		public Rule(string columnName, Type columnType)
		{
			ColumnName = columnName;
			ColumnType = columnType;
			Enabled = true;
		}


		public Rule(string columnName, Type columnType, object columnValue, EValueType valueType, EOperator op, object valueResult)
			: this(columnName, columnType)
		{
			ColumnValue = columnValue;
			ValueType = valueType;
			ValueResult = valueResult;
			Operator = op;
		}

		public object ValueResult { get; set; }

		/// <summary>
		/// Read by RuleEvaluator.GetSymbol, which needs both this and ValueResult to be non-null.
		/// </summary>
		public Bitmap ValueResultImg { get; set; }

		public string ColumnName { get; set; }

		public Type ColumnType { get; set; }

		public object ColumnValue { get; set; }

		public EValueType ValueType { get; set; }

		public EOperator Operator { get; set; }

		public bool Enabled { get; set; }

		#region ICloneable Members

		/// <summary>
		/// ValueResultImg is not copied. ColumnValue and ValueResult references are shared with the
		/// original.
		/// </summary>
		public object Clone()
		{
			Rule rule = new Rule(ColumnName, ColumnType);
			rule.ColumnValue = ColumnValue;
			rule.ValueResult = ValueResult;
			rule.ValueType = ValueType;
			rule.Enabled = Enabled;
			rule.Operator = Operator;

			return rule;
		}

		#endregion
	}
}
