using System;
using GraphicModule;
using Xunit;
using RECT = NetTools.OldDefine.RECT;

namespace Studio.Tests
{
	public class EditTests
	{
		[Fact]
		public void AlignLeftMovesOthersToTheLeftmostEdge()
		{
			using(TestModule m = new TestModule())
			{
				ObjectRectangle a = m.AddRectangle(100, 10, 149, 39);
				ObjectRectangle b = m.AddRectangle(180, 50, 219, 89);
				m.Select(a, b);
				ClassStudioEdit.EditArrangeSideLeft(m.form);
				RECT rc = TestModule.Zone(b);
				Assert.Equal(100, rc.left);
				Assert.Equal(139, rc.right);
				Assert.Equal(50, rc.top);
			}
		}
	}
}
