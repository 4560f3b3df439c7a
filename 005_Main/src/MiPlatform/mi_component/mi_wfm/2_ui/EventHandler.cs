/*
 * Declares parameterless delegates for draw-request, tab-change and selection-change
 * notifications, a click delegate carrying EventArgsClicked, and enums for shape form and vertical
 * and horizontal alignment.
 */
using Symerix;

namespace Symerix.Ui {

// Mi.Ui.Application 描画要求用デリゲート
public delegate void DelegateEventDrawRequest();
public delegate void DelegateEventTabChanged();
public delegate void DelegateEventClicked(object sender,EventArgsClicked e);
public delegate void DelegateEventSelectChanged();

public enum EForm{
	Rectangle
	,Ellipse
	,RoundRectangle
}

public enum EVerticalAlignment{
	Top
	,Center
	,Bottom
}

public enum EHorizontalAlignment{
	Left
	,Center
	,Right
}
} // end namespace
