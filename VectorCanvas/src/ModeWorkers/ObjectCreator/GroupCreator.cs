namespace VectorCanvas.ModeWorkers.ObjectCreator
{
	class GroupCreator : AbstractCreator
	{
		protected override VectorCanvas.ModeAdding AcceptableModes { get { return VectorCanvas.ModeAdding.Group; } }

		/// <summary>
		/// нажато на кнопку мыши - расставляем точки
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		protected override void OnMouseDown(object sender, CreatorMouseEventArgs e)
		{
			// One click places the point and completes the object straight away. This tool never
			// shows a dialog.
			this.ObjectDataHolder.Point = new VectorData.Geometry.XPoint(e.WorldPoint);
			ObjectCreationFinished();
		}
	}
}
