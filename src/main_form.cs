/*
 * A word-drill window: the user types words separated by spaces, the refresh button splits them
 * into a list, and each Go click shows a random word not yet shown until every word has appeared
 * once. Three fields carry the state between handlers: the parsed words, the indexes already
 * shown, and a done flag. Refresh must run before Go can be used, because Go starts disabled and
 * is enabled only after parsing finds a word. On Load the form records each control's distance to
 * the window edges, and on every resize it reapplies them so the text box stretches and the
 * buttons and label follow.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Learnings_words
{
    public class main_form : Form
    {
        /// <summary>
        /// Set once every word has been shown; only the refresh handler clears it.
        /// </summary>
        bool done_work = false;
        List<string> words = new List<string>();
        /// <summary>
        /// Indexes into words that have already been shown; an index is added only if it is not
        /// already present.
        /// </summary>
        List<int> words_position = new List<int>();

        /// <summary>
        /// Gaps between controls and the form's edges, measured once in main_form_Load and reused
        /// on every resize.
        /// </summary>
        int dif_x_tarp_text_box;
        int dif_y_tarp_text_box;
        int dif_tarp_start_b_ir_text_box;
        int dif_tarp_refresh_b_ir_text_box;
        int dif_tarp_refresh_b_ir_text_box_x;
        int dif_label_y;

        private Button start_button;
        private Label main_label;
        private Button refresh_button;
        private TextBox main_text_box;
        private IContainer components = null;

        public main_form()
        {
            InitializeComponent();
        }

        private void start_button_Click(object sender, EventArgs e)
        {
            Random generator = new Random();
            int position;
            bool nextWord = false;

            // Runs before drawing a word, so the click after the last word shows the message. With
            // 3 words, the third click fills this list, and the fourth click disables Go and
            // congratulates.
            if (words.Count == words_position.Count)
            {
                start_button.Enabled = false;
                done_work = true;
            }

            if (!done_work)
            {
                // Draws random indexes until it finds an unused one; it always ends because fewer
                // indexes are used than there are words.
                while (nextWord == false)
                {
                    position = generator.Next(0, words.Count);

                    if (in_list_nums(position) == false)
                    {
                        nextWord = true;
                        main_label.Text = words[position];
                        words_position.Add(position);
                    }
                }
            }
            else
            {
                start_button.Enabled = false;
                MessageBox.Show("Gerai padirbėjai ;), dar pasitreniruok daugiau, kad dar geriau mokėtum ;)", "Good job fellow", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            
        }

        private void refresh_button_Click(object sender, EventArgs e)
        {
            done_work = false;
            // Go stays off until parsing finds at least one word.
            start_button.Enabled = false;
            words.Clear();
            words_position.Clear();

            int i = 0;
            string word = "";
            string all_text = main_text_box.Text;

            // Only ' ' separates words, so tabs and newlines stay inside words. "a  bc" yields "a"
            // and "bc": the second space is skipped because the character before it is a space,
            // and the final 'c' flushes "bc".
            while (i < all_text.Length)
            {
                if (all_text[i] != ' ')
                {
                    word += all_text[i];
                }
                if (all_text[i] == ' ' && i != 0 && all_text[i - 1] != ' ')
                {
                    words.Add(word);
                    word = "";
                }
                if (all_text.Length - i == 1)
                {
                    if (all_text[i] != ' ')
                    { 
                        words.Add(word);
                        word = "";
                    }
                }
                i++;
            }

            if (words.Count != 0)
                start_button.Enabled = true;
            else
                MessageBox.Show("Įrašyki žodžius, kuriuos nori išmokti pirma ;)", "Oops", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        /// <summary>
        /// Linear scan, so each pick costs O(shown words).
        /// </summary>
        bool in_list_nums(int num)
        {
            for (int i = 0; i < words_position.Count; i++)
            {
                if(num == words_position[i])
                    return true;
            }

            return false;
        }

        private void main_form_SizeChanged(object sender, EventArgs e)
        {
            main_text_box.Size = new Size(this.Width - dif_x_tarp_text_box, this.Height - dif_y_tarp_text_box);
            start_button.Location = new Point(start_button.Location.X, main_text_box.Height + dif_tarp_start_b_ir_text_box + main_text_box.Location.Y);
            refresh_button.Location = new Point(this.Width - dif_tarp_refresh_b_ir_text_box_x - refresh_button.Width, main_text_box.Height + dif_tarp_refresh_b_ir_text_box + main_text_box.Location.Y);

            main_label.Location = new Point(main_label.Location.X, this.Height - dif_label_y);
        }

        private void main_form_Load(object sender, EventArgs e)
        {
            dif_x_tarp_text_box = this.Width - main_text_box.Width;
            dif_y_tarp_text_box = this.Height - main_text_box.Height;

            dif_tarp_start_b_ir_text_box = start_button.Location.Y - main_text_box.Location.Y - main_text_box.Height;
            dif_tarp_refresh_b_ir_text_box = refresh_button.Location.Y - main_text_box.Location.Y - main_text_box.Height;
            dif_tarp_refresh_b_ir_text_box_x = this.Width - (main_text_box.Location.X + main_text_box.Width);
            dif_label_y = this.Height - main_label.Location.Y;
            // Attached only after the offsets are measured, so no resize runs with them still
            // zero.
            this.SizeChanged += new System.EventHandler(this.main_form_SizeChanged);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            var componentResourceManager = new ComponentResourceManager(typeof(main_form));
            this.start_button = new System.Windows.Forms.Button();
            this.main_label = new System.Windows.Forms.Label();
            this.refresh_button = new System.Windows.Forms.Button();
            this.main_text_box = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // start_button
            this.start_button.Enabled = false;
            this.start_button.Location = new System.Drawing.Point(12, 152);
            this.start_button.Name = "start_button";
            this.start_button.Size = new System.Drawing.Size(75, 23);
            this.start_button.TabIndex = 1;
            this.start_button.Text = "Go";
            this.start_button.UseVisualStyleBackColor = true;
            this.start_button.Click += new System.EventHandler(this.start_button_Click);
            // main_label
            this.main_label.AutoSize = true;
            this.main_label.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.main_label.Location = new System.Drawing.Point(12, 196);
            this.main_label.Name = "main_label";
            this.main_label.Size = new System.Drawing.Size(101, 33);
            this.main_label.TabIndex = 2;
            this.main_label.Text = "Wassup";
            // refresh_button
            this.refresh_button.Location = new System.Drawing.Point(478, 152);
            this.refresh_button.Name = "refresh_button";
            this.refresh_button.Size = new System.Drawing.Size(75, 23);
            this.refresh_button.TabIndex = 4;
            this.refresh_button.Text = "Atnaujinti";
            this.refresh_button.UseVisualStyleBackColor = true;
            this.refresh_button.Click += new System.EventHandler(this.refresh_button_Click);
            // main_text_box
            this.main_text_box.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.main_text_box.Location = new System.Drawing.Point(12, 12);
            this.main_text_box.Multiline = true;
            this.main_text_box.Name = "main_text_box";
            this.main_text_box.Size = new System.Drawing.Size(541, 134);
            this.main_text_box.TabIndex = 5;
            // main_form
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(565, 252);
            this.Controls.Add(this.main_text_box);
            this.Controls.Add(this.refresh_button);
            this.Controls.Add(this.main_label);
            this.Controls.Add(this.start_button);
            this.Icon = ((System.Drawing.Icon)(componentResourceManager.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(581, 291);
            this.Name = "main_form";
            this.Text = "Learn words";
            this.Load += new System.EventHandler(this.main_form_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
