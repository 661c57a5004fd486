using System.Windows.Forms;
using VectorData.Geometry;
using VectorCanvas.Forms;
using static global::VectorCanvas.VectorCanvas;

namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	/// <summary>
	/// Класс, который создает точки в картографической среде
	/// Левая мышь - добавляет одну точку в своих координатах
	/// </summary>
	class PointCreator : AbstractCreator
	{
		/// <summary>
		/// Режим добавления, который обслуживает этот класс
		/// </summary>
		protected override ModeAdding AcceptableModes
		{
			get { return ModeAdding.Point; }
		}

		#region Добавление

		/// <summary>
		/// Хэндлер нажатия мыши на форме <see cref="VectorCanvas.Forms.FormCanvas"/>
		/// </summary>
		/// <param name="sender">Ссылка на отправителя</param>
		/// <param name="e">Аргументы отправленного события</param>
		protected override void OnMouseDown(object sender, CreatorMouseEventArgs e)
		{
			// A point needs one click, so creation finishes right away with no side panel.
			ObjectDataHolder.Point = new XPoint(e.WorldPoint);
			//--Завершаем создание точки
			ObjectCreationFinished();
		}

		#endregion Добавление
	}
}
