/*
 * Drives main_form through xUnit facts, each of which shows the form, finds controls by name, sets
 * main_text_box text and clicks buttons. When a click's handler opens a modal MessageBox, a timer
 * closes it and reports its caption, so null means no box appeared. The facts cover the startup
 * state, loading words, one drill round and resizing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Learnings_words;
using Xunit;

public class main_form_tests
{
    // Shows the form as Program makes it; its controls are found by name.
    static main_form Show_form()
    {
        var form = new main_form();
        form.Show();
        // DoEvents lets the form handle the messages queued by Show before any control is queried.
        Application.DoEvents();
        return form;
    }

    static Control Find(Form form, string name)
    {
        // The string indexer searches only the form's direct child controls and gives null when no
        // child has that name.
        return form.Controls[name];
    }

    // Clicks the button; the MessageBox it opens is modal, so a timer closes it and tells its caption.
    static string Click_and_close_message(Form form, string button)
    {
        string caption = null;
        var timer = new Timer { Interval = 100 };
        timer.Tick += (s, e) =>
        {
            // Any open form other than main_form is taken to be the message box.
            var box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => !(f is main_form));
            if (box != null) { caption = box.Text; box.Close(); }
        };
        // This timer ticks only while a message loop runs, which the box's modal loop supplies
        // during PerformClick.
        timer.Start();
        ((Button)Find(form, button)).PerformClick();
        // If no box opened, PerformClick returns before the first tick, so caption stays null.
        timer.Dispose();
        return caption;
    }

    [Fact]
    public void Start_shows_window_with_icon_and_go_disabled()
    {
        using (var form = Show_form())
        {
            Assert.True(form.Visible);
            Assert.Equal("Learn words", form.Text);
            Assert.NotNull(form.Icon);
            Assert.False(Find(form, "start_button").Enabled);
            Assert.Equal("Atnaujinti", Find(form, "refresh_button").Text);
            Assert.NotNull(Find(form, "main_text_box"));
            Assert.NotNull(Find(form, "main_label"));
        }
    }

    [Fact]
    public void Load_words_enables_go_and_blank_text_asks_for_words()
    {
        using (var form = Show_form())
        {
            // Leading, trailing and doubled spaces must still load words with no message.
            Find(form, "main_text_box").Text = "  labas  rytas ";
            Assert.Null(Click_and_close_message(form, "refresh_button"));
            Assert.True(Find(form, "start_button").Enabled);

            Find(form, "main_text_box").Text = "   ";
            // Whitespace-only text counts as no words, so a box captioned Oops appears and
            // start_button is disabled again.
            Assert.Equal("Oops", Click_and_close_message(form, "refresh_button"));
            Assert.False(Find(form, "start_button").Enabled);
        }
    }

    [Fact]
    public void Drill_shows_each_word_once_then_good_job_and_new_round()
    {
        using (var form = Show_form())
        {
            var words = new[] { "namas", "kelias", "x" };
            Find(form, "main_text_box").Text = " " + string.Join("  ", words);
            Click_and_close_message(form, "refresh_button");

            var shown = new List<string>();
            foreach (var word in words)
            {
                Assert.Null(Click_and_close_message(form, "start_button"));
                shown.Add(Find(form, "main_label").Text);
            }
            // Comparing sorted lists lets the words come in any order but requires each one
            // exactly once.
            Assert.Equal(words.OrderBy(w => w), shown.OrderBy(w => w));

            // A click after the last word ends the round with a box instead of another word.
            Assert.Equal("Good job fellow", Click_and_close_message(form, "start_button"));
            Assert.False(Find(form, "start_button").Enabled);

            Click_and_close_message(form, "refresh_button");
            Assert.True(Find(form, "start_button").Enabled);
            Assert.Null(Click_and_close_message(form, "start_button"));
            Assert.Contains(Find(form, "main_label").Text, words);
        }
    }

    [Fact]
    public void Resize_grows_text_box_and_keeps_buttons_under_it_and_label_from_bottom()
    {
        using (var form = Show_form())
        {
            Control box = Find(form, "main_text_box"), go = Find(form, "start_button");
            Control refresh = Find(form, "refresh_button"), label = Find(form, "main_label");
            foreach (var button in new[] { go, refresh })
            {
                Assert.InRange(button.Top, box.Bottom, box.Bottom + 20);
                Assert.InRange(button.Bottom, 0, form.ClientSize.Height);
            }
            int go_gap = go.Top - box.Bottom, refresh_gap = refresh.Top - box.Bottom;
            var box_size = box.Size;
            int label_from_bottom = form.Height - label.Top;

            // The form grows by 100 by 80, so a 300 by 200 box must become 400 by 280, with the
            // gaps and the label's distance from the bottom unchanged.
            form.Size = new System.Drawing.Size(form.Width + 100, form.Height + 80);
            Application.DoEvents();

            Assert.Equal(new System.Drawing.Size(box_size.Width + 100, box_size.Height + 80), box.Size);
            Assert.Equal(go_gap, go.Top - box.Bottom);
            Assert.Equal(refresh_gap, refresh.Top - box.Bottom);
            Assert.Equal(box.Right, refresh.Right);
            Assert.Equal(label_from_bottom, form.Height - label.Top);
        }
    }
}
