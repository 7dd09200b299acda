using System;
using System.Threading;
using ValdeFen.ApplStructure;
using ValdeFen.Common;
using ValdeFen.Tests.ApplStructure;
using ValdeFen.Utils.UndoAction;
using Xunit;

namespace ValdeFen.Tests.Common
{
	public class UtilsTests
	{
		[Fact]
		public void UndoActionsComeBackNewestFirstWithinTheQueueLength()
		{
			ValdeFenAPI objApi = TestApi.Create();
			AutoResetEvent objChanged = new AutoResetEvent(false);
			objApi.ValdeFenUndoThread.Event_UndoListChanged += s => objChanged.Set();
			UndoAction[] aActions = new UndoAction[Config.LengthUndoQueue + 1];
			for (int i = 0; i < aActions.Length; i++)
			{
				aActions[i] = new UndoAction(UndoType.ChagePointValue);
				objApi.Notify_AddUndoAction(this, aActions[i]);
				Assert.True(objChanged.WaitOne(5000));
			}
			UndoThread objQueue = objApi.ValdeFenUndoThread;
			Assert.Same(aActions[aActions.Length - 1], objQueue.GetUndoActionByIndex(1));
			Assert.Same(aActions[1], objQueue.GetUndoActionByIndex(Config.LengthUndoQueue));
			Assert.Null(objQueue.GetUndoActionByIndex(Config.LengthUndoQueue + 1));   // the oldest fell out

			// a new action after an undo drops the undone one
			objQueue.CurrentUndoKey = 2;
			UndoAction objNew = new UndoAction(UndoType.ChagePointValue);
			objApi.Notify_AddUndoAction(this, objNew);
			Assert.True(objChanged.WaitOne(5000));
			Assert.Same(objNew, objQueue.GetUndoActionByIndex(1));
			Assert.Same(aActions[aActions.Length - 2], objQueue.GetUndoActionByIndex(2));
		}

		[Fact]
		public void UnitsConvertThroughTheApplicationSettings()
		{
			ValdeFenAPI objApi = TestApi.Create();
			NUnit objMM = objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("mm");
			Assert.Equal(1250, objMM.GetVisualValue(1.25), 9);
			Assert.Equal(1.25, objMM.GetBaseValue(1250), 9);
			Assert.Same(objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("m"), objApi.AppSetting.ValdeFenUnits.GetBaseUnit(objApi.AppSetting.ValdeFenUnits.GetCategoryByName(objMM.Category)));
			Assert.Null(objApi.AppSetting.ValdeFenUnits.GetUnitByDisplayName("furlong"));
		}
	}
}
