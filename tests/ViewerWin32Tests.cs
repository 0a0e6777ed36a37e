/*
 * Exercises ViewerWin32 with handle 42, which the tests expect to support hardware OpenGL, and
 * with 0, which they expect to fail. Context creation rejects a null group, a null spec or a
 * second context, and sharing needs the source viewer to hold a context in the same group. Casting
 * from the base class yields a wrapper on the same native pointer, and null for another viewer
 * type.
 */
using System;
using Ixrivex.SelvaVan.Visualization;
using Ixrivex.SelvaVan.Win;
using Xunit;

public class ViewerWin32Tests {
  const int Window = 42;

  [Fact]
  public void RendersIntoAnExistingWindow() {
    using (var group = new OpenGLContextGroup())
    using (var spec = new OpenGLContextSpecWin())
    using (var viewer = new ViewerWin32()) {
      Assert.True(ViewerWin32.supportsHardwareOpenGL(Window));
      Assert.False(ViewerWin32.supportsHardwareOpenGL(0));
      Assert.False(viewer.createOpenGLContext(group, 0));
      Assert.False(viewer.createOpenGLContext(null, Window));
      Assert.True(viewer.createOpenGLContext(group, Window));
      // A viewer holds one context at a time, and creating again fails until deleteOpenGLContext.
      Assert.False(viewer.createOpenGLContext(group, Window));
      viewer.swapBuffers();
      viewer.deleteOpenGLContext();
      Assert.True(viewer.createSoftwareOpenGLContext(group, Window));
      Assert.False(viewer.createSoftwareOpenGLContext(group, Window));
      viewer.deleteOpenGLContext();
      // A null spec on the three-argument overload raises ArgumentNullException instead of
      // returning false.
      Assert.Throws<ArgumentNullException>(() => viewer.createOpenGLContext(group, Window, null));
      spec.setMultiSampling(true);
      Assert.True(viewer.createOpenGLContext(group, Window, spec));
    }
  }

  [Fact]
  public void SharesAContextOfTheSameGroup() {
    using (var group = new OpenGLContextGroup())
    using (var otherGroup = new OpenGLContextGroup())
    using (var first = new ViewerWin32())
    using (var second = new ViewerWin32()) {
      Assert.False(second.createSharedOpenGLContext(group, first, Window));
      Assert.True(first.createOpenGLContext(group, Window));
      Assert.False(second.createSharedOpenGLContext(otherGroup, first, Window));
      Assert.True(second.createSharedOpenGLContext(group, first, Window));
    }
  }

  [Fact]
  public void CastsBackFromAViewerAndReleasesOnce() {
    using (var group = new OpenGLContextGroup())
    using (var windowed = new ViewerWindowed()) {
      var viewer = new ViewerWin32();
      // Disposing cast at the end of this block must leave viewer usable, as the lines after it
      // check.
      using (ViewerWin32 cast = ViewerWin32.castFromBaseClass(viewer)) {
        Assert.Equal(ViewerWin32.getCPtr(viewer).Handle, ViewerWin32.getCPtr(cast).Handle);
        Assert.True(cast.createOpenGLContext(group, Window));
      }
      // The cast wrapper shares viewer's native pointer, so the context it created belongs to
      // viewer and this create fails.
      Assert.False(viewer.createOpenGLContext(group, Window));
      viewer.deleteOpenGLContext();
      Assert.True(viewer.createOpenGLContext(group, Window));
      Assert.Null(ViewerWin32.castFromBaseClass(windowed));
      viewer.Dispose();
      // The second Dispose checks that the native object is released only once.
      viewer.Dispose();
    }
  }
}
