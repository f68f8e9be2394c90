/*
 * Two enumerations of four numbered presets each; the first adds Custom.
 */
using System.Windows;
using System.Windows.Controls;

namespace SelroFen.EdupenPRO.ViewModels
{
	public enum ColorSet { Color1, Color2, Color3, Color4, Custom }
	public enum ThicknessSet { Thickness1, Thickness2, Thickness3, Thickness4 }
}
