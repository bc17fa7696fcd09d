namespace daltavik.Controls
{
    /// <summary>
    /// The Converter's seek bar: a TrackBarPic counting seconds. CurrentSecond and VideoSecond are
    /// its CurrentValue and MaxNum. ScrollLocationChange is raised only when the user lets go of the
    /// thumb after moving it (TrackMouseUp), never when the program sets CurrentSecond.
    /// </summary>
    public class ProgressBar : TrackBarPic
    {
        public delegate void _ScrollLocationChange(int currentValue);

        public event _ScrollLocationChange ScrollLocationChange;

        public ProgressBar()
        {
            TrackMouseUp += value =>
            {
                if (ScrollLocationChange != null)
                    ScrollLocationChange(value);
            };
        }

        public int CurrentSecond { get { return CurrentValue; } set { CurrentValue = value; } }

        public int VideoSecond { get { return MaxNum; } set { MaxNum = value; } }
    }
}
