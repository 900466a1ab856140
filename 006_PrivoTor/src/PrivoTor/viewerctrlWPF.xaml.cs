/*
 * Shows one image file in a WPF user control and supports fit-to-window, slider and mouse-wheel
 * zoom, rotation, drag panning, TIFF page stepping and printing. Show loads a file through
 * GetBitmapSource, which tries WPF decoders in an order chosen from the file extension and keeps
 * the decoder that worked, then fits the image to the view. Every view change is a matrix added to
 * border1's RenderTransform, with border2 as the fixed viewport. ZoomAction turns an absolute zoom
 * into a scale ratio against dCurrentScaleX/Y. A stack of translation vectors lets zooming out
 * undo, in reverse order, the offsets that zooming in and panning added. With the toolbar shown,
 * the wheel and fit-to-size only set slider1.Value, and the scaling happens in the value-changed
 * handler Zoom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.IO;
using System.Printing;
using System.Windows.Media.Effects;

namespace PrivoTor
{
    /// <summary>
    /// Interaction logic for viewerctrlWPF.xaml
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class ViewerCtrlWPF : System.Windows.Controls.UserControl
    {
      private static class Constants
      {
        public const double SLIDER_MIN = 1.0 ;
        public const double SLIDER_MIDDLE = 50.0;
        public const double SLIDER_MAX = 100.0;
      }

      public enum ImageType { None, BMP, TIFF, JPG, PNG, GIF, ICO };

      /// <summary>
      /// Only the decoder for the currently shown format is kept; Show nulls the rest, so
      /// next/previous can test TiffDecoder for null to know whether a multi-page TIFF is loaded.
      /// </summary>
      private BmpBitmapDecoder BmpDecoder = null;
      private TiffBitmapDecoder TiffDecoder = null;
      private JpegBitmapDecoder JpegDecoder = null;
      private PngBitmapDecoder PngDecoder = null;
      private GifBitmapDecoder GifDecoder = null;
      private IconBitmapDecoder IconDecoder = null;

      private string CurrentFile = null;
      /// <summary>
      /// Pixel size of the decoded first frame; ZoomAction and Fit_To_Size measure every zoom
      /// against these, so a zoom of 1 means one image pixel per device-independent unit.
      /// </summary>
      private double InitialHeight;
      private double InitialWidth;
      private int nCurrentPage;
      /// <summary>
      /// Uppercased extension including the dot, for example ".TIFF"; CheckEnable uses it, so page
      /// buttons follow the file name rather than the decoder that succeeded.
      /// </summary>
      private string FileFormat;
      private BitmapSource BmpSource;
      /// <summary>
      /// Absolute scale already held in border1's matrix; ZoomAction divides by it to apply only
      /// the change, so it must return to 1 whenever the transform is reset.
      /// </summary>
      private double dCurrentScaleX = 1;
      private double dCurrentScaleY = 1;
      /// <summary>
      /// Mouse position in border2 coordinates at the start of a drag; it is not updated while
      /// moving.
      /// </summary>
      private Point start;
      private bool bFitToSize = false;
      /// <summary>
      /// Set to 2 by Fit_To_Size and decremented by each Zoom call; a Zoom call that finds it at 0
      /// turns fit mode off, so zooms caused by fitting itself leave fit mode on.
      /// </summary>
      private int iFitToSizeCnt = 0;
      private double CurrentZoom = 0;
      /// <summary>
      /// Offset from the view centre to the mouse that ZoomWheel sets for the next zoom-in; it is
      /// zero when the zoom should stay centred.
      /// </summary>
      private Vector CurrentTranslation;
      private double dRow0MinHeight;
      private double dRow0MaxHeight;

      /// <summary>
      /// Distances from each edge of border2 to the matching edge of the transformed image; a
      /// negative value means the image extends past that edge by that much.
      /// </summary>
      public class OverSize
      {
        public double Top;
        public double Bottom;
        public double Left;
        public double Right;
      }

    private OverSize m_ImageOversize = new OverSize();

    /// <summary>
    /// One entry per zoom-in step records how far the image centre moved; zoom-out pops entries and
    /// moves back by them, and panning adds its movement to the top entry.
    /// </summary>
    private Stack<Vector> ListZoomTranslation = new Stack<Vector>();

    private bool bShowToolbar = true;

    public ViewerCtrlWPF()
    {
      InitializeComponent();
    }

    public void Show(string File)
    {
      // Reloading the same path is skipped, so the current zoom, rotation and page stay as they
      // are.
      if (File == CurrentFile)
        return;
      ViewerCtrlWPF.ImageType imageType = ImageType.None;
      try
      {
        BmpSource = GetBitmapSource(File, ref imageType);
      }
      catch (Exception Ex)
      {
        image1.Source = null;
        BmpDecoder = null;
        TiffDecoder = null;
        JpegDecoder = null;
        PngDecoder = null;
        GifDecoder = null;
        IconDecoder = null;
        CurrentFile = null;
        // Decoder state and CurrentFile are cleared before rethrowing so the control does not stay
        // tied to a half-loaded file.
        throw Ex;
      }

      // GetBitmapSource returns null for an empty path or when every decoder rejected the file.
      if (BmpSource == null)
      {
        InitialHeight = 0;
        InitialWidth = 0;
        image1.Source = null;
        BmpDecoder = null;
        TiffDecoder = null;
        JpegDecoder = null;
        PngDecoder = null;
        GifDecoder = null;
        IconDecoder = null;
      }
      else
      {
        InitialHeight = BmpSource.PixelHeight;
        InitialWidth = BmpSource.PixelWidth;
        image1.Source = BmpSource;
        // GetBitmapSource may have assigned several decoder fields while trying formats; this
        // keeps only the one matching the type that succeeded.
        switch (imageType)
        {
          case ImageType.BMP:
            TiffDecoder = null;
            JpegDecoder = null;
            PngDecoder = null;
            GifDecoder = null;
            IconDecoder = null;
            break;
          case ImageType.TIFF:
            BmpDecoder = null;
            JpegDecoder = null;
            PngDecoder = null;
            GifDecoder = null;
            IconDecoder = null;
            break;
          case ImageType.JPG:
            BmpDecoder = null;
            TiffDecoder = null;
            PngDecoder = null;
            GifDecoder = null;
            IconDecoder = null;
            break;
          case ImageType.PNG:
            BmpDecoder = null;
            TiffDecoder = null;
            JpegDecoder = null;
            GifDecoder = null;
            IconDecoder = null;
            break;
          case ImageType.GIF:
            BmpDecoder = null;
            TiffDecoder = null;
            JpegDecoder = null;
            PngDecoder = null;
            IconDecoder = null;
            break;
          case ImageType.ICO:
            BmpDecoder = null;
            TiffDecoder = null;
            JpegDecoder = null;
            PngDecoder = null;
            GifDecoder = null;
            break;
          default:
            BmpDecoder = null;
            TiffDecoder = null;
            JpegDecoder = null;
            PngDecoder = null;
            GifDecoder = null;
            IconDecoder = null;
            break;
        }
      }
      CurrentZoom = 0;
      nCurrentPage = 0;
      if (BmpSource != null)
      {
        // Loading always begins in fit mode and resets zoom and page, so any earlier view state
        // does not carry over.
        bFitToSize = true;
        Fit_To_Size();
        BC_Fit_To_Size.IsChecked = true;
      }
      CurrentFile = File;
      CheckEnable();
    }

    public void ShowToolbar(bool bShow)
    {
      if(bShow != bShowToolbar)
      {
        bShowToolbar = bShow;
        // Hiding the toolbar collapses grid row 0 and saves its limits so showing it again can
        // restore them; either way the viewport size changes, so the image is fitted again.
        RowDefinition rd = this.grid1.RowDefinitions[0];
        if(bShowToolbar)
        {
          rd.MinHeight = dRow0MinHeight;
          rd.MaxHeight = dRow0MaxHeight;
          toolbar.Visibility = System.Windows.Visibility.Visible;
          if(CurrentFile != null)
          {
            bFitToSize = true;
            Fit_To_Size();
            BC_Fit_To_Size.IsChecked = true;
          }
        }
        else
        {
          dRow0MinHeight = rd.MinHeight;
          dRow0MaxHeight = rd.MaxHeight;
          rd.MinHeight = 0;
          rd.MaxHeight = 0;
          toolbar.Visibility = System.Windows.Visibility.Hidden;
          if (CurrentFile != null)
          {
            bFitToSize = true;
            Fit_To_Size();
            BC_Fit_To_Size.IsChecked = true;
          }
        }
      }
    }

    public void UndoAllTransformations()
    {
      // Resets the matrix and the stored scale together; if only one were reset, ZoomAction's
      // ratio would apply the wrong scale.
      border1.RenderTransform = new RotateTransform(0);
      dCurrentScaleX = 1;
      dCurrentScaleY = 1;
      CurrentTranslation.X = 0;
      CurrentTranslation.Y = 0;
      ListZoomTranslation.Clear();
      this.UpdateLayout();
    }

    /// <summary>
    /// Returns all six types with the extension's own type usually first, so the matching decoder
    /// is tried first and the others are fallbacks. For example "scan.tif" gives ".TIF" and starts
    /// with TIFF, while a name with no dot gives "" and uses the default order.
    /// </summary>
    protected List<ImageType> GetImageTypeList(string File)
    {
      int iDot = File.LastIndexOf(".");
      FileFormat = iDot < 0 ? "" : File.Substring(iDot);
      FileFormat = FileFormat.ToUpper();
      List<ImageType> li = new List<ImageType>();
      //generate a list of type we need to look at
      if (FileFormat == ".PNG")
      {
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.GIF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      else if (FileFormat == ".JPEG" || FileFormat == ".JPG")
      {
        li.Add(ImageType.JPG);
        li.Add(ImageType.PNG);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.GIF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      else if (FileFormat == ".TIF" || FileFormat == ".TIFF")
      {
        li.Add(ImageType.TIFF);
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.GIF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      else if (FileFormat == ".GIF")
      {
        li.Add(ImageType.GIF);
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      else if (FileFormat == ".BMP")
      {
        li.Add(ImageType.BMP);
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.GIF);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.ICO);
      }
      else if (FileFormat == ".ICO")
      {
        li.Add(ImageType.GIF);
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      else
      {
        li.Add(ImageType.PNG);
        li.Add(ImageType.JPG);
        li.Add(ImageType.TIFF);
        li.Add(ImageType.GIF);
        li.Add(ImageType.BMP);
        li.Add(ImageType.ICO);
      }
      return li;
    }

    public BitmapSource GetBitmapSource(string File, ref ImageType imageType)
    {
      imageType = ImageType.None;
      BitmapSource BmpSource = null;
      // An empty path returns null before any stream is opened.
      if (File.Length == 0)
        return null;
      // FileShare.ReadWrite lets the file be opened even while another process has it open for
      // writing.
      FileStream fs = new FileStream(File, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
      List<ImageType> li = GetImageTypeList(File);
      // Stops at the first type whose decoder yields a first frame; if all fail, null is returned
      // and imageType is left at the last type tried.
      for (int i = 0; BmpSource == null && i < li.Count(); i++)
      {
        imageType = li[i];
        try
        {
          {
            switch (imageType)
            {
              case ImageType.JPG:
                // Each attempt rewinds the stream because an earlier failed decoder may have read
                // from it.
                fs.Seek(0, SeekOrigin.Begin);
                // BitmapCacheOption.OnLoad decodes the pixels now, which is why the stream can be
                // closed at the end of this method while the frames stay usable.
                JpegDecoder = new JpegBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = JpegDecoder.Frames[0];
                textBox1.Text = "1 / 1";
                break;
              case ImageType.BMP:
                fs.Seek(0, SeekOrigin.Begin);
                BmpDecoder = new BmpBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = BmpDecoder.Frames[0];
                textBox1.Text = "1 / 1";
                break;
              case ImageType.TIFF:
                fs.Seek(0, SeekOrigin.Begin);
                TiffDecoder = new TiffBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = TiffDecoder.Frames[0];
                // Only TIFF shows a real page count; every other format is treated as having a
                // single page.
                textBox1.Text = "1 / " + TiffDecoder.Frames.Count().ToString();
                break;
              case ImageType.PNG:
                fs.Seek(0, SeekOrigin.Begin);
                PngDecoder = new PngBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = PngDecoder.Frames[0];
                textBox1.Text = "1 / 1";
                break;
              case ImageType.GIF:
                fs.Seek(0, SeekOrigin.Begin);
                GifDecoder = new GifBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = GifDecoder.Frames[0];
                textBox1.Text = "1 / 1";
                break;
              case ImageType.ICO:
                fs.Seek(0, SeekOrigin.Begin);
                IconDecoder = new IconBitmapDecoder(fs, BitmapCreateOptions.PreservePixelFormat, BitmapCacheOption.OnLoad);
                BmpSource = IconDecoder.Frames[0];
                textBox1.Text = "1 / 1";
                break;
            }
          }
        }
        catch (FileFormatException ffe)
        {
          // A format mismatch moves on to the next type in the list.
          if (i < li.Count())
            continue;
          else
          {
            fs.Close();
            imageType = ImageType.None;
            throw ffe;
          }
        }
        catch (Exception)
        {
          fs.Close();
          throw;
        }
      }
      fs.Close();
      return BmpSource;
    }

    private void Print(object sender, RoutedEventArgs e)
    {
      PrintDialog pd = new PrintDialog();
      if ((bool)pd.ShowDialog().GetValueOrDefault())
      {
        StackPanel canvas = new StackPanel();

        // The capabilities returned here are not used.
        pd.PrintQueue.GetPrintCapabilities(pd.PrintTicket);

        Image image = new Image();
        image.Source = BmpSource;
        Rect rectImageSize = new Rect(0, 0, InitialWidth, InitialHeight);
        Rect rectPrintableArea = new Rect(0, 0, pd.PrintableAreaWidth, pd.PrintableAreaHeight);
        // Checks whether the image fits in the printable area at its pixel size in
        // device-independent units (1/96 inch). If it does not, it is shrunk to the page minus
        // margins; otherwise it prints at its pixel size.
        bool bFitInPage = !(rectPrintableArea.Contains(rectImageSize.TopLeft) && rectPrintableArea.Contains(rectImageSize.BottomRight));
        if (pd.PrintTicket.PageOrientation == PageOrientation.Landscape)
        {
          // Landscape margins total 96 across and 144 down, matching the subtractions below; the
          // portrait branch swaps them to 144 across and 96 down.
          canvas.Margin = new Thickness(48, 96, 48, 48);
          if (bFitInPage)
          {
            image.Width = pd.PrintableAreaWidth - 96;
            image.Height = pd.PrintableAreaHeight - 144;
          }
          else
          {
            image.Width = InitialWidth;
            image.Height = InitialHeight;
          }
        }
        else
        {
          canvas.Margin = new Thickness(96, 48, 48, 48);
          if (bFitInPage)
          {
            image.Width = pd.PrintableAreaWidth - 144;
            image.Height = pd.PrintableAreaHeight - 96;
          }
          else
          {
            image.Width = InitialWidth;
            image.Height = InitialHeight;
          }
        }
        image.Stretch = System.Windows.Media.Stretch.Uniform;
        image.StretchDirection = StretchDirection.Both;
        image.HorizontalAlignment = System.Windows.HorizontalAlignment.Stretch;
        image.VerticalAlignment = System.Windows.VerticalAlignment.Stretch;
        canvas.Children.Add(image);
        // The panel is never placed in a window, so it must be measured and arranged here or it
        // would have no layout when printed.
        canvas.Measure(new Size(pd.PrintableAreaWidth, pd.PrintableAreaHeight));
        canvas.Arrange(new Rect(new Point(0, 0), canvas.DesiredSize));
        // Prints BmpSource, which is the first decoded frame, with the file path as the job
        // description.
        pd.PrintVisual(canvas, CurrentFile);
      }
    }

    private void Zoom(object sender, RoutedPropertyChangedEventArgs<double> e)
    {
      // Without the toolbar, slider changes are ignored; Fit_To_Size then calls Zoom(double)
      // directly.
      if (!bShowToolbar) return;
      double dZoomNew = TranslateSliderForScale(e.NewValue);
      double dZoomOld = TranslateSliderForScale(e.OldValue);
      // Slider positions become zoom factors first. For example, a move from 50 to 75 becomes a
      // zoom from 1 to 5.
      Zoom(dZoomOld, dZoomNew);
    }
    private void Zoom(double ZoomNew)
    {
      Zoom(CurrentZoom, ZoomNew);
    }
    private void Zoom(double ZoomOld, double ZoomNew)
    {
      if (border1 == null)
        return;
      // Runs before the decrement. After Fit_To_Size sets 2, the calls it causes bring the count
      // down, and only a call that starts at 0 clears fit mode.
      if (iFitToSizeCnt == 0)
        InActivateFitToSize();
      iFitToSizeCnt--;

      // A zero zoom becomes 0.001 because a zero scale would make dCurrentScaleX 0, and the next
      // ZoomAction would divide by it.
      if (ZoomNew == 0)
      {
        ZoomNew = 0.001;
        ZoomAction(ZoomNew);
        ListZoomTranslation.Push(new Vector(0, 0));
        return;
      }

      if (ZoomNew > ZoomOld)
      {
        // Starts 0.01 below the target, so after the step ZoomStep reaches ZoomNew and the loop
        // ends.
        for (double ZoomStep = ZoomNew - 0.01; ZoomStep < ZoomNew; )
        {
          ZoomStep += 0.01;
          // With no wheel offset the image scales about its own centre and a zero vector is pushed
          // so a later zoom-out step has an entry to pop.
          if (CurrentTranslation.X == 0 && CurrentTranslation.Y == 0)
          {
            ZoomAction(ZoomStep);
            ListZoomTranslation.Push(new Vector(0, 0));
            return;
          }
          // Measures the image centre in viewport coordinates before and after the shifted
          // scaling; the difference pushed below is what zoom-out later moves back by.
          Point currPointRender = border1.TranslatePoint(new Point(border1.RenderSize.Width / 2, border1.RenderSize.Height / 2), border2);
          Matrix m;
          m = new Matrix();
          // Shifts by the mouse offset, scales, then shifts back, so the scaling happens relative
          // to the shifted position and the image moves toward the mouse point.
          m = border1.RenderTransform.Value;
          m.Translate(CurrentTranslation.X, CurrentTranslation.Y);
          border1.RenderTransform = new MatrixTransform(m);
          ZoomAction(ZoomStep);
          m = new Matrix();
          m = border1.RenderTransform.Value;
          m.Translate(-CurrentTranslation.X, -CurrentTranslation.Y);
          border1.RenderTransform = new MatrixTransform(m);
          CurrentTranslation.X = 0;
          CurrentTranslation.Y = 0;
          // Layout is updated so TranslatePoint reports the centre under the new transform.
          this.UpdateLayout();
          Point currPointRender2 = border1.TranslatePoint(new Point(border1.RenderSize.Width / 2, border1.RenderSize.Height / 2), border2);
          ListZoomTranslation.Push(currPointRender2 - currPointRender);
        }
      }
      else if (ZoomNew < ZoomOld)
      {
        Vector Translation = new Vector();
        for (double ZoomStep = ZoomNew + 0.01; ZoomStep > ZoomNew; )
        {
          ZoomStep -= 0.01;
          bool bSuccessPop = false;
          // Each zoom-out step undoes one recorded zoom-in offset, most recent first.
          if (ListZoomTranslation.Count() > 0)
          {
            try
            {
              Translation = ListZoomTranslation.Pop();
              bSuccessPop = true;
            }
            catch (Exception)
            {
            }
          }
          // With nothing left to undo, the image is first moved so its centre matches border2's
          // centre, and the zoom-out then stays centred.
          if (!bSuccessPop)
          {
            Translation.X = 0;
            Translation.Y = 0;
            Point PointRender = border1.TranslatePoint(new Point(border1.RenderSize.Width / 2, border1.RenderSize.Height / 2), border2);
            Vector normal = new Point(border2.RenderSize.Width / 2, border2.RenderSize.Height / 2) - PointRender;
            Matrix m;

            m = border1.RenderTransform.Value;
            m.Translate(normal.X, normal.Y);
            border1.RenderTransform = new MatrixTransform(m);
            this.UpdateLayout();
          }
          ZoomAction(ZoomStep);
          Matrix m2;
          m2 = border1.RenderTransform.Value;
          m2.Translate(-Translation.X, -Translation.Y);
          border1.RenderTransform = new MatrixTransform(m2);
        }
      }
    }
    private void ZoomAction(double Zoom)
    {
      CurrentZoom = Zoom;
      this.border1.RenderTransformOrigin = new Point(0.5, 0.5);
      // Gives the absolute scale border1 needs. Because Fit_To_Size sizes border1 to border2, the
      // image then shows at Zoom times its pixel size. For example, a 1600-pixel-wide image in an
      // 800-wide viewport at Zoom 0.5 gives dScaleX 1.0.
      double dScaleX = (InitialWidth * Zoom) / border2.RenderSize.Width;
      double dScaleY = (InitialHeight * Zoom) / border2.RenderSize.Height;
      Matrix m;

      m = border1.RenderTransform.Value;

      // The matrix already holds dCurrentScale, so only the ratio is applied. For example, going
      // from 0.5 to 1.0 scales by 2.
      m.Scale(dScaleX / dCurrentScaleX, dScaleY / dCurrentScaleY);
      border1.RenderTransform = new MatrixTransform(m);
      dCurrentScaleX = dScaleX;
      dCurrentScaleY = dScaleY;
    }

    private void TurnRight(object sender, RoutedEventArgs e)
    {
      Matrix m;
      m = border1.RenderTransform.Value;
      border1.RenderTransformOrigin = new Point(0.5, 0.5);
      // Rotation is added to the existing matrix about the centre; it keeps the zoom and turns fit
      // mode off.
      m.Rotate(90);
      border1.RenderTransform = new MatrixTransform(m);
      InActivateFitToSize();
    }

    private void TurnLeft(object sender, RoutedEventArgs e)
    {
      Matrix m;
      m = border1.RenderTransform.Value;
      border1.RenderTransformOrigin = new Point(0.5, 0.5);
      m.Rotate(-90);
      border1.RenderTransform = new MatrixTransform(m);
      InActivateFitToSize();
    }

    private void next(object sender, RoutedEventArgs e)
    {
      // Paging works only for a loaded TIFF and stops at the last frame.
      if (TiffDecoder == null || nCurrentPage == TiffDecoder.Frames.Count() - 1)
        return;
      ++nCurrentPage;
      BitmapSource bs = TiffDecoder.Frames[nCurrentPage];
      textBox1.Text = (nCurrentPage + 1).ToString() + " / " + TiffDecoder.Frames.Count().ToString();
      // Only the displayed frame changes; InitialWidth/Height and BmpSource still describe the
      // first frame.
      image1.Source = bs;
    }

    private void previous(object sender, RoutedEventArgs e)
    {
      // No null check on TiffDecoder is needed here, because nCurrentPage grows only in next,
      // which requires a TIFF, and Show resets it to 0.
      if (nCurrentPage == 0)
        return;
      --nCurrentPage;
      BitmapSource bs = TiffDecoder.Frames[nCurrentPage];
      textBox1.Text = (nCurrentPage + 1).ToString() + " / " + TiffDecoder.Frames.Count().ToString();
      image1.Source = bs;
    }

    private void CheckEnable()
    {
      if (FileFormat != ".TIF" && FileFormat != ".TIFF")
      {
        ButtonForward.IsEnabled = false;
        ButtonPrevious.IsEnabled = false;
      }
      else
      {
        ButtonForward.IsEnabled = true;
        ButtonPrevious.IsEnabled = true;
      }
    }

    private void ZoomWheel(object sender, MouseWheelEventArgs e)
    {
      if (!bShowToolbar) return;
      double Step = 0;
      // Below slider 50 a notch moves 1.5625, which is 0.03125 in zoom. Above 50 it moves 0.5,
      // which is 0.08 in zoom because each zoom unit there spans 6.25 slider units.
      if (e.Delta > 0)
      {
        if (slider1.Value == 100)
          return;
        if (slider1.Value <= 50)
          Step += 1.5625;
        else
          Step += 0.5;
      }
      // Zoom-out only moves the slider; the recorded offsets in ListZoomTranslation decide where
      // the image goes.
      if (e.Delta < 0)
      {
        if (slider1.Value <= 50)
          Step -= 1.5625;
        else
          Step -= 0.5;
        slider1.Value += Step;
        return;
      }
      Point PointCenter = border1.TranslatePoint(new Point(border1.RenderSize.Width / 2, border1.RenderSize.Height / 2), border2);
      Point PointMousePosition = e.MouseDevice.GetPosition(border2);
      Point PointZoomOrigin = new Point(0, 0);
      Vector tV;
      // Takes a point 20 units past the mouse, away from the image centre. The mouse offset is
      // kept only when that point lies outside border2, so zooming follows the mouse only near the
      // viewport edge and is centred otherwise.
      tV = PointMousePosition - PointCenter;
      tV.Normalize();
      CurrentTranslation = PointCenter - PointMousePosition;
      PointZoomOrigin = PointMousePosition + tV * 20;
      if (PointZoomOrigin.X > 0)
        if (border2.RenderSize.Width - PointZoomOrigin.X > 0)
          if (PointZoomOrigin.Y > 0)
            if (border2.RenderSize.Height - PointZoomOrigin.Y > 0)
            {
              CurrentTranslation.X = 0;
              CurrentTranslation.Y = 0;
            }
      slider1.Value += Step;
    }

    private void image_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
    {
      // Dragging starts only when some side of the image extends past the viewport.
      if (IsPanNeeded(border1))
      {
        image1.CaptureMouse();
        start = e.GetPosition(border2);
        this.Cursor = Cursors.Hand;
      }
    }

    private void image_MouseMove(object sender, MouseEventArgs e)
    {
      if (image1.IsMouseCaptured && bShowToolbar)
      {
        CalculateUpperLeftLowerRight();
        OverSize CurrentOversize = new OverSize();
        // start is fixed for the whole drag, so each move event shifts by a hundredth of the total
        // drag distance so far. For example, holding 200 units right of the start moves 2 units
        // per event.
        Vector v = new Vector((e.GetPosition(border2).X - start.X) / 100, (e.GetPosition(border2).Y - start.Y) / 100);

        CurrentOversize.Top = m_ImageOversize.Top + v.Y;
        CurrentOversize.Left = m_ImageOversize.Left + v.X;
        CurrentOversize.Bottom = m_ImageOversize.Bottom - v.Y;
        CurrentOversize.Right = m_ImageOversize.Right - v.X;
        // Stops movement in any direction that would open a gap between the image edge and the
        // viewport edge on that side.
        if (CurrentOversize.Top > 0 && v.Y>0)
          v.Y = 0;
        if (CurrentOversize.Left > 0 && v.X > 0)
          v.X = 0;
        if (CurrentOversize.Bottom > 0 && v.Y< 0)
          v.Y = 0;
        if (CurrentOversize.Right > 0 && v.X <0)
          v.X = 0;
        Matrix m;
        m = border1.RenderTransform.Value;
        m.Translate(v.X, v.Y);
        border1.RenderTransform = new MatrixTransform(m);
        Vector tmp_Translation = new Vector();
        bool bSuccessPop = false;
        if(ListZoomTranslation.Count()>0)
        {
          try
          {
            tmp_Translation = ListZoomTranslation.Pop();
            bSuccessPop = true;
          }
          catch(Exception)
          {
            //Do nothing
          }
        }
        if (bSuccessPop)
        {
          // The pan is added to the latest zoom offset so zooming out later also undoes it.
          tmp_Translation += v;
          ListZoomTranslation.Push(tmp_Translation);
        }
      }
    }

    private void Fit_To_Size()
    {
      if (!bFitToSize)
        return;
      // Fitting always starts from a cleared transform, with border1 set to the viewport size so
      // ZoomAction's scale maps to image pixels.
      UndoAllTransformations();
      border1.Height = border2.RenderSize.Height;
      border1.Width = border2.RenderSize.Width;
      double zoomHeight = border2.RenderSize.Height / InitialHeight;
      double zoomWidth = border2.RenderSize.Width / InitialWidth;
      // Uses the smaller ratio so the whole image fits. For example, 1600x1200 in 800x500 gives
      // min(0.5, 0.4167) = 0.4167, which is slider 20.83.
      double zoom = Math.Min(zoomWidth, zoomHeight);
      iFitToSizeCnt = 2;
      if (bShowToolbar)
      {
        double fZoom;
        // When the toolbar is shown, images smaller than the view are not enlarged past their
        // pixel size, and the slider position is clamped to 1..100.
        if(zoom>1)
          fZoom = TranslateScaleForSlider(1);
        else
          fZoom = TranslateScaleForSlider(zoom);
        fZoom = Math.Max(fZoom, 1);
        fZoom = Math.Min(fZoom, 100);
        // If the slider is already at the target, setting it again would not raise a change, so it
        // first moves to 100 (or 99) to force the zoom to run.
        if (slider1.Value == fZoom)
        {
          double fTemp = 100;
          if (fTemp == fZoom)
            fTemp = 99;
          slider1.Value = fTemp;
        }
        slider1.Value = fZoom;
        ListZoomTranslation.Clear();
      }
      else
      {
        // Without the toolbar, the slider handler does nothing, so the fit zoom is applied
        // directly and is not capped at 1.
        Zoom(zoom);
        ListZoomTranslation.Clear();
      }
    }

    /// <summary>
    /// Maps zoom 0..1 linearly to slider 0..50 and zoom above 1 at 6.25 slider units per unit. For
    /// example, zoom 3 gives 62.5 and slider 100 matches zoom 9.
    /// </summary>
    private double TranslateScaleForSlider(double dScale)
    {
      double dSlider;
      if (dScale <= 1)
        dSlider = 50 * dScale;
      else
        dSlider = (dScale - 1) * 6.25 + 50;
      return dSlider;
    }

    /// <summary>
    /// Inverse of TranslateScaleForSlider. For example, slider 25 gives 0.5 and slider 75 gives 5.
    /// </summary>
    private double TranslateSliderForScale(double dSlider)
    {
      double dScale;
      if (dSlider <= 50)
        dScale = dSlider / 50;
      else
        dScale = ((dSlider - 50) / 6.25) + 1;
      return dScale;
    }

    private void image_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
    {
      if (image1.IsMouseCaptured)
      {
        image1.ReleaseMouseCapture();
        this.Cursor = Cursors.Arrow;
      }
    }

    private bool IsPanNeeded(UIElement element)
    {
      CalculateUpperLeftLowerRight();
      bool bResult = false;
      if (bShowToolbar)
      {
        // Panning is offered only with the toolbar shown, and only when some edge has negative
        // oversize, which means part of the image is hidden.
        bResult = m_ImageOversize.Top < 0 || m_ImageOversize.Left < 0 || m_ImageOversize.Bottom < 0 || m_ImageOversize.Right < 0;
      }
      return bResult;
    }

    private void Button_Fit_To_Size(object sender, RoutedEventArgs e)
    {
      // Turning fit mode off only clears the flag; the current view is left as it is.
      if (!bFitToSize)
      {
        bFitToSize = true;
        Fit_To_Size();
      }
      else
        bFitToSize = false;
    }

    private void MainControl_SizeChanged(object sender, RoutedEventArgs e)
    {
      // Refits only while fit mode is on; Fit_To_Size returns at once otherwise.
      Fit_To_Size();
    }

    private void CalculateUpperLeftLowerRight()
    {
      Point pUpLeft = new Point();
      Point pLowRight = new Point();
      // Transforms border1's corners into viewport space and orders them per axis, so rotated or
      // flipped views still give correct left, right, top and bottom gaps.
      pUpLeft = border1.TranslatePoint(new Point(0, 0), border2);
      pLowRight = border1.TranslatePoint(new Point(border1.Width, border1.Height), border2);
      if (pUpLeft.X < pLowRight.X)
      {
        m_ImageOversize.Left = pUpLeft.X;
        m_ImageOversize.Right = border2.RenderSize.Width - pLowRight.X;
      }
      else
      {
        m_ImageOversize.Left = pLowRight.X;
        m_ImageOversize.Right = border2.RenderSize.Width - pUpLeft.X;
      }
      if (pUpLeft.Y < pLowRight.Y)
      {
        m_ImageOversize.Top = pUpLeft.Y;
        m_ImageOversize.Bottom = border2.RenderSize.Height - pLowRight.Y;
      }
      else
      {
        m_ImageOversize.Top = pLowRight.Y;
        m_ImageOversize.Bottom = border2.RenderSize.Height - pUpLeft.Y;
      }
    }

    private void InActivateFitToSize()
    {
      // The button field may still be null if a zoom runs before InitializeComponent has assigned
      // it.
      if(BC_Fit_To_Size != null)
        BC_Fit_To_Size.IsChecked = false;
      bFitToSize = false;
    }
  }
}
