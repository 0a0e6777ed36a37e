/*
 * Drives a ViewerWindowed through create, which fails for handle 0 and for a second call while its
 * window exists. It then positions the viewer, sets a view, destroys it and creates it again.
 * Casting mirrors ViewerWin32, returning null for a ViewerWin32.
 */
using Ixrivex.SelvaVan.Visualization;
using Ixrivex.SelvaVan.Win;
using Xunit;

public class ViewerWindowedTests {
  [Fact]
  public void ShowsAViewerInItsOwnChildWindow() {
    using (var group = new OpenGLContextGroup())
    using (var view = new View())
    using (var win32 = new ViewerWin32())
    using (var viewer = new ViewerWindowed()) {
      Assert.False(viewer.create(group, 0));
      Assert.True(viewer.create(group, 42));
      Assert.False(viewer.create(group, 42));
      viewer.setPosition(0, 0, 640, 480);
      viewer.setView(view);
      viewer.destroy();
      Assert.True(viewer.create(group, 42));
      using (ViewerWindowed cast = ViewerWindowed.castFromBaseClass(viewer)) {
        Assert.Equal(ViewerWindowed.getCPtr(viewer).Handle, ViewerWindowed.getCPtr(cast).Handle);
      }
      Assert.Null(ViewerWindowed.castFromBaseClass(win32));
    }
  }
}
