/*
 * ImageView that draws its drawable clipped to a circle or a rounded rectangle. For the circle
 * type, measuring forces a square and records mWidth and mRadius; for the round type,
 * OnSizeChanged records the rectangle to fill. Each OnDraw rebuilds the BitmapShader from the
 * current drawable, scales it to cover the view, and paints a circle or a rounded rectangle with
 * it. OnDraw never calls the base, so the usual ImageView drawing and scale type are not used.
 */
using System;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Content.Res;
using Android.Graphics;
using Android.Graphics.Drawables;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using SELVADEX.APP;

namespace BasedComs.Droid.Views
{
    public class RoundImageView : ImageView
    {

        /// <summary>
        /// 图片的类型，圆形or圆角
        /// </summary>
        private int type;
        /// <summary>
        /// 圆形
        /// </summary>
        public const int TYPE_CIRCLE = 0;
        /// <summary>
        /// 圆角
        /// </summary>
        public const int TYPE_ROUND = 1;
        // 默认圆角大小
        private const int BODER_RADIUS_DEFAULT = 6;
        // 圆角大小
        private int mBorderRadius;
        // 绘图的Paint
        private Paint mBitmapPaint;
        //半径
        private int mRadius;
        //图形变换的Martix
        private Matrix mMatrix;
        //3x3 矩阵，主要用于缩小放大
        private BitmapShader mBitmapShader;
        // ImageView的宽度
        private int mWidth;
        //圆角的范围
        private RectF mRoundRect;

        /// <summary>
        /// Reads borderRadius, defaulting to 6 dp converted to pixels, and type, defaulting to
        /// circle; the one-argument constructor passes null attrs, so both defaults then apply.
        /// </summary>
        public RoundImageView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            mMatrix = new Matrix();
            mBitmapPaint = new Paint();
            //抗锯齿
            mBitmapPaint.AntiAlias = true;
            TypedArray aTypedArray = context.ObtainStyledAttributes(attrs,Resource.Styleable.RoundImageView);
            mBorderRadius = aTypedArray.GetDimensionPixelSize(Resource.Styleable.RoundImageView_borderRadius,
                (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, BODER_RADIUS_DEFAULT, this.Resources.DisplayMetrics));
            type = aTypedArray.GetInt(Resource.Styleable.RoundImageView_type, TYPE_CIRCLE);
            aTypedArray.Recycle();
            
        }
        public RoundImageView(Context context) : this(context, null ) { }

       
        //onMeasure时，直接设置ImageView为正方形  
        protected override void OnMeasure(int widthMeasureSpec, int heightMeasureSpec)
        {
            base.OnMeasure(widthMeasureSpec, heightMeasureSpec);
            if (type == TYPE_CIRCLE)
            {
                // The smaller side sets the square; a 120x80 measurement becomes 80x80 with radius
                // 40.
                mWidth = Math.Min(MeasuredWidth, MeasuredHeight);
                mRadius = mWidth / 2;
                SetMeasuredDimension(mWidth, mWidth);
            }
        }

        /// <summary>
        /// 初始化BitmapShader
        /// </summary>
        private void setUpShader()
        {
            Drawable drawable = Drawable;
            if (drawable == null)
            {
                return;
            }
            // Returns early without touching the paint when no bitmap is available.
            Bitmap bmp = drawableToBitamp(drawable);
            if (bmp == null)
            {
                return;
            }
            // 将bmp作为着色器，就是在指定区域内绘制bmp  
            mBitmapShader = new BitmapShader(bmp, Shader.TileMode.Clamp, Shader.TileMode.Clamp);
            float scale = 1.0f;
            if (type == TYPE_CIRCLE)
            {
                // 拿到bitmap宽或高的小值  ，可以知道bitmap是长方形还是正方形，好对该矩阵进行缩放
                //利用最小的边长来放缩
                int bSize = Math.Min(bmp.Width, bmp.Height);
                // Scales the shorter bitmap side to the view width; a 200x100 bitmap in an 80 px
                // view gives 100 and 0.8, so the longer side overflows and is cut off.
                scale = mWidth * 1.0f / bSize;
            }
            else if (type == TYPE_ROUND)
            {
                // 如果图片的宽或者高与view的宽高不匹配，计算出需要缩放的比例；缩放后的图片的宽高，一定要大于我们view的宽高；所以我们这里取大值；
                // 获得一个最大值，例如图片原始大小为：100 X 200 而view大小为100x100  这时候通过获得一个最大比值也就是200/100=2，根据此比值对100进行放大，就是2 x 100=200，也就是说对原图片进行2倍的放大  
                if (bmp.Width != Width || bmp.Height != Height)
                {
                    // The larger ratio makes the bitmap cover both dimensions; a 50x200 bitmap in
                    // a 100x100 view gives max(2, 0.5) = 2.
                    scale = Math.Max(Width * 1.0f / bmp.Width,
                            this.Height * 1.0f / bmp.Height);
                }
            }
            // shader的变换矩阵，我们这里主要用于放大或者缩小  
            mMatrix.SetScale(scale, scale);
            // 设置变换矩阵  
            mBitmapShader.SetLocalMatrix(mMatrix);
            // 设置shader  
            mBitmapPaint.SetShader(mBitmapShader);
        }
        //重写onDraw  
        protected override void OnDraw(Canvas canvas)
        {
            if (Drawable == null) {
                return;
            }
            // The shader is rebuilt on every draw, so a new drawable is picked up without any
            // extra call.
            setUpShader();

            // The rounded type uses mRoundRect from OnSizeChanged or setType; the circle is
            // centered at (mRadius, mRadius), the center of the measured square.
            if (type == TYPE_ROUND)
                canvas.DrawRoundRect(mRoundRect, mBorderRadius, mBorderRadius, mBitmapPaint);
            else
                // 圆心的横坐标为当前的View的宽度的一半  
                // 圆心的纵坐标为当前的View的高度的一半  
                // 圆的半径为当前的View的宽度的一半  
                // 画笔  
                canvas.DrawCircle(mRadius, mRadius, mRadius, mBitmapPaint);
        }
        protected override void OnSizeChanged(int w, int h, int oldw, int oldh)
        {
            base.OnSizeChanged(w, h, oldw, oldh);
            // 圆角图片的范围  
            if (type == TYPE_ROUND)
                mRoundRect = new RectF(0, 0, w, h);
        }
        /// <summary>
        /// 获得Bitmap,将Drawable转换成BitMap
        /// </summary>
        /// <param name="drawable"></param>
        /// <returns></returns>
        private Bitmap drawableToBitamp(Drawable drawable)
        {
            if (drawable is BitmapDrawable)
            {
                BitmapDrawable bitmapDrawable = (BitmapDrawable)drawable;
                // Bitmap drawables give up their bitmap directly, without copying.
                return bitmapDrawable.Bitmap;
            }
            // Other drawables are rendered into a new ARGB bitmap at their intrinsic size, or at
            // the view size when that is unknown, and never smaller than 1 px.
            int w = drawable.IntrinsicWidth > 0 ? drawable.IntrinsicWidth : Math.Max(Width, 1);
            int h = drawable.IntrinsicHeight > 0 ? drawable.IntrinsicHeight : Math.Max(Height, 1);
            Bitmap bitmap = Bitmap.CreateBitmap(w, h, Bitmap.Config.Argb8888);
            Canvas canvas = new Canvas(bitmap);
            drawable.SetBounds(0, 0, w, h);
            drawable.Draw(canvas);
            return bitmap;
        }
        /// <summary>
        /// 设置圆角大小
        /// </summary>
        /// <param name="borderRadius"></param>
        public void setBorderRadius(int borderRadius)
        {
            // The argument is in dp; redraw happens only when the pixel value actually changes.
            int pxVal = dp2px(borderRadius);
            if (mBorderRadius != pxVal)
            {
                mBorderRadius = pxVal;
                this.Invalidate();
            }

        }
        /// <summary>
        ///  设置类型
        /// </summary>
        /// <param name="type"></param>
        public void setType(int type)
        {
            if (this.type != type)
            {
                this.type = type;
                // Unknown values are coerced to circle; for example, setType(5) stores 0.
                if (this.type != TYPE_ROUND && this.type != TYPE_CIRCLE)
                {
                    this.type = TYPE_CIRCLE;
                }
                // A new measure pass applies or drops the circle's forced square.
                RequestLayout();
                if (this.type == TYPE_ROUND)
                    mRoundRect = new RectF(0, 0, Width, Height);
            }

        }
        /// <summary>
        /// dp-->px
        /// </summary>
        /// <param name="dpVal"></param>
        /// <returns></returns>
        public int dp2px(int dpVal)
        {
           // Converts with the device's display density.
           return (int)TypedValue.ApplyDimension(ComplexUnitType.Dip, dpVal, this.Resources.DisplayMetrics);

        }
    }
}
