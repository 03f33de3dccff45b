/*
 * Draws an Android image clipped to a circle, with a fill color painted behind the image and an
 * optional border ring around its edge. A change to the border color, border thickness or fill
 * color invalidates the view so DrawChild paints again. On first attach, devices below API 21
 * switch the view to a software layer so that path clipping is drawn in software.
 */
using System.ComponentModel;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Views;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using View = Android.Views.View;

namespace SyviRia.Lib.Xamarin.Droid.Renderer
{
    using System;
    using System.IO;
    using Android.Graphics;
    using Android.Graphics.Drawables;
    using Android.Runtime;
    using Localization;
    using SyviRia.Lib.Xamarin.Forms.Utils;
    using global::Xamarin.Forms.Platform.Android;

    /// <summary>
    /// Android specific renderer for circular images.
    /// </summary>
    public class SOLRITRAImageCircleRenderer : ImageRenderer
    {
        public SOLRITRAImageCircleRenderer(Context context) : base(context)
        {
        }

        public static async void Init()
        {
            var foo = DateTime.Now;
        }

        /// <summary>
        /// Called when [element changed].
        /// </summary>
        /// <param name="e">The <see cref="ElementChangedEventArgs{Image}"/> instance containing the event data.</param>
        protected override void OnElementChanged(ElementChangedEventArgs<Image> e)
        {
            base.OnElementChanged(e);

            // Only on the first attach, so a renderer reused for another element does not set the
            // layer type again.
            if (e.OldElement == null)
            {
                if ((int)global::Android.OS.Build.VERSION.SdkInt < 21 /* Lollipop*/) { this.SetLayerType(LayerType.Software, null); }
            }
        }

        /// <summary>
        /// Handles the <see cref="E:ElementPropertyChanged" /> event.
        /// </summary>
        /// <param name="e"><see cref="T:System.ComponentModel.PropertyChangedEventArgs" /> instance containing the event data.</param>
        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            if (e.PropertyName == SOLRITRAImageCircle.BorderColorProperty.PropertyName ||
                e.PropertyName == SOLRITRAImageCircle.BorderThicknessProperty.PropertyName ||
                e.PropertyName == SOLRITRAImageCircle.FillColorProperty.PropertyName)
            {
                Invalidate();
            }
        }

        /// <summary>
        /// The order matters: clip to the circle, paint the fill, let the base draw the image
        /// inside the clip, restore to remove the clip, and then stroke the border on the unclipped
        /// canvas. This way the ring is not cut off by the clip.
        /// </summary>
        protected override bool DrawChild(Canvas canvas, View child, long drawingTime)
        {
            try
            {
                float radius = System.Math.Min(Width, Height) / 2.0f;
                var borderWidth = ((SOLRITRAImageCircle)Element).BorderThickness;
                var strokeWidth = 0f;
                // Zero or negative thickness gives no stroke, so the circle uses the full
                // half-size radius.
                if (borderWidth > 0)
                {
                    var density = Context.Resources.DisplayMetrics.Density;
                    // Converts thickness to pixels and rounds up after adding 0.5. For example,
                    // thickness 2 at density 3 gives ceil(6.5) = 7 px.
                    strokeWidth = (float)System.Math.Ceiling((borderWidth * density) + 0.5f);
                }
                // Shrinks the circle by half the stroke so the ring, which is centered on the
                // radius, stays inside the view. For a 100x80 view with a 7 px stroke: min is 80,
                // so the radius is 40 - 3.5 = 36.5.
                radius -= strokeWidth / 2f;

                var path = new Android.Graphics.Path();
                path.AddCircle(Width / 2.0f, Height / 2.0f, radius, Android.Graphics.Path.Direction.Ccw);
                // Saving before the clip lets the Restore below remove only the circular clip,
                // leaving the canvas as it was for the border pass.
                canvas.Save();
                canvas.ClipPath(path);

                var paint = new Paint { AntiAlias = true };
                paint.SetStyle(Paint.Style.Fill);
                paint.Color = ((SOLRITRAImageCircle)Element).FillColor.ToAndroid();
                canvas.DrawPath(path, paint);
                paint.Dispose();

                // The base draws the image inside the circular clip. Its return value is held and
                // returned after the border is drawn.
                var ret = base.DrawChild(canvas, child, drawingTime);

                path.Dispose();
                canvas.Restore();

                // A new path is built because the first one was disposed. The same center and
                // radius keep the ring aligned with the clipped image.
                path = new Android.Graphics.Path();
                path.AddCircle(Width / 2.0f, Height / 2.0f, radius, Android.Graphics.Path.Direction.Ccw);
                if (strokeWidth > 0)
                {
                    paint = new Paint { AntiAlias = true, StrokeWidth = strokeWidth };
                    paint.SetStyle(Paint.Style.Stroke);
                    paint.Color = ((SOLRITRAImageCircle)Element).BorderColor.ToAndroid();
                    canvas.DrawPath(path, paint);
                    paint.Dispose();
                }

                path.Dispose();

                return ret;
            }
            catch (Exception exc)
            {
                string error = SOLRITRATranslator.Instance["SLibCreateSOLRITRAImageCircleError"];
            }

            // Reached only when the drawing above throws; the child is then drawn by the base
            // without the circle clip or border.
            return base.DrawChild(canvas, child, drawingTime);
        }
    }
}
