/*
 * Reads console lines in a loop and assigns each one to a MyText object. Its Text setter raises
 * the Changed event, and the subscribed handler prints the new value. The loop stops after "exit"
 * or at the end of input.
 */
using System;
namespace EventExample1
{
    public class MyText
    {
        string _text = string.Empty;
        //定义一个事件
        public delegate void ChangedEventHandler(object sender, EventArgs e);
        public event ChangedEventHandler Changed;

        //激发事件的方法
        protected virtual void OnChanged(EventArgs e)
        {
            // Changed is null when no handler is subscribed, and invoking it then would throw.
            if (null != Changed)
                Changed(this, e);
        }

        //属性，当属性被赋值时，会激发Changed事件。
        public string Text
        {
            get
            {
                return _text;
            }
            set
            {
                // The value is stored before the event is raised so handlers see the new Text. The
                // event fires on every assignment, even when the value is unchanged.
                _text = value;
                this.OnChanged(new EventArgs());
            }
        }
    }
    class Program
    {
        static void Main(string[] args)
        {
            MyText myText = new MyText();

            //为myText的Changed事件关联响应方法
            myText.Changed += new MyText.ChangedEventHandler(myText_Changed);
            string str = string.Empty;
            //当输入exit时退出
            while (str != null && str!="exit")
            {
                Console.Write("请输入一个字符串：");
                str = Console.ReadLine();
                // The final "exit" line, or null at end of input, is still assigned and reported
                // before the loop condition ends the loop.
                myText.Text = str;//赋值
            }
        }

        /// <summary>
        /// myText的Changed事件的响应方法
        /// </summary>
        private static void myText_Changed(object sender, EventArgs e)
        {
            // The cast relies on OnChanged passing this as the sender.
            Console.WriteLine("Text属性的值改变：{0}",((MyText)sender).Text);
        }
    }
}
