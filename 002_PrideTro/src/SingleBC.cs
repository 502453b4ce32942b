/*
 * A dialog that edits one SingleBCAttributes object in place and collects a custom name.
 * SetsingleBC loads the object's flags, pulse time and rename[0] into the controls, and each
 * control handler writes its value straight back to the object and increments change. Closing
 * through Cancel compares change with the object's Change and asks before discarding. The safety
 * box forces both detection boxes to its state, and the dynamic box shows or hides the pulse-time
 * fields. Load disables the panel in run mode, and Getcustname falls back to the default name when
 * the box is empty.
 */
using System;using System.Security.Cryptography;using System.ComponentModel;using System.Configuration.Assemblies;using System.Data;using System.Diagnostics;using System.Diagnostics.Tracing;using System.Drawing;using System.Drawing.Drawing2D;using System.Linq;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using System.Runtime.Remoting;using System.Runtime.Serialization;using System.Security.AccessControl;using System.Text;using System.Text.RegularExpressions;using System.Threading;using System.Threading.Tasks;using System.Windows.Forms;using PrideTro.Properties;using System.Security.Policy;using System.Security.Principal;using DORROVAN;
using System.CodeDom;namespace PrideTro{public partial class SingleBC:Form{public int change;public SingleBCAttributes m_currsingleBCAttributes;private string customname=HardResource.bc;private readonly char[] forbiddenChars=new char[]{'.','[',']','?','$'};public SingleBC(){InitializeComponent();}public void SetsingleBC(SingleBCAttributes sBCattri,string[] rename){m_currsingleBCAttributes=sBCattri;if(sBCattri.SafetyType==1){checkBox_safety_element.Checked=true;}else{checkBox_safety_element.Checked=false;}if(sBCattri.Static_detection==1){checkBox_static_detection.Checked=true;}else{checkBox_static_detection.Checked=false;}if(sBCattri.Dynamic_detection==1){checkBox_dynamic_detection.Checked=true;}else{checkBox_dynamic_detection.Checked=false;}cb_dynamic_detection_pulse_time.SelectedItem=sBCattri.Dynamic_detection_pulse_time.ToString();textBox_newname.Text=rename[0];}private void singleBC_Closing(object sender,FormClosingEventArgs e){if(DialogResult==DialogResult.Cancel&&change!=m_currsingleBCAttributes.Change){if(MessageBox.Show(HardResource.abandonChange,HardResource.cancel,MessageBoxButtons.YesNo,MessageBoxIcon.Exclamation)==DialogResult.No){e.Cancel=true;}}}private void SingleBC_Load(object sender,EventArgs e){if(BGGraph.s_mode==GraphMode.MODE_RUN){panel1.Enabled=false;}else{panel1.Enabled=true;}if(checkBox_safety_element.Checked){checkBox_static_detection.Checked=true;checkBox_dynamic_detection.Checked=true;}else{checkBox_static_detection.Checked=false;checkBox_dynamic_detection.Checked=false;}if(checkBox_dynamic_detection.Checked){label_dynamic_detection_pulse_time.Visible=true;cb_dynamic_detection_pulse_time.Visible=true;label_unit.Visible=true;}else{label_dynamic_detection_pulse_time.Visible=false;cb_dynamic_detection_pulse_time.Visible=false;label_unit.Visible=false;}}private void checkBox_static_detection_CheckedChanged(object sender,EventArgs e){change++;if(checkBox_static_detection.Checked){m_currsingleBCAttributes.Static_detection=1;}else{m_currsingleBCAttributes.Static_detection=0;}}private void checkBox_dynamic_detection_CheckedChanged(object sender,EventArgs e){change++;if(checkBox_dynamic_detection.Checked){label_dynamic_detection_pulse_time.Visible=true;cb_dynamic_detection_pulse_time.Visible=true;label_unit.Visible=true;m_currsingleBCAttributes.Dynamic_detection=1;}else{label_dynamic_detection_pulse_time.Visible=false;cb_dynamic_detection_pulse_time.Visible=false;label_unit.Visible=false;m_currsingleBCAttributes.Dynamic_detection=0;}}private void numericUpDown_dynamic_detection_pulse_time_ValueChanged(object sender,EventArgs e){change++;m_currsingleBCAttributes.Dynamic_detection_pulse_time=Convert.ToInt32(Math.Round(numericUpDown_dynamic_detection_pulse_time.Value,MidpointRounding.AwayFromZero));}private void checkBox_safety_element_CheckedChanged(object sender,EventArgs e){change++;if(checkBox_safety_element.Checked){m_currsingleBCAttributes.SafetyType=1;checkBox_static_detection.Checked=true;checkBox_dynamic_detection.Checked=true;}else{m_currsingleBCAttributes.SafetyType=0;checkBox_static_detection.Checked=false;checkBox_dynamic_detection.Checked=false;}}private void cb_dynamic_detection_pulse_time_SelectedIndexChanged(object sender,EventArgs e){change++;int result;int.TryParse(Convert.ToString(cb_dynamic_detection_pulse_time.SelectedItem),out result);m_currsingleBCAttributes.Dynamic_detection_pulse_time=result;}private void textBox_newname_TextChanged(object sender,EventArgs e){change++;TextBox textBox=sender as TextBox;if(textBox!=null&&ContainsForbiddenCharacters(textBox.Text)){int selectionStart=textBox.SelectionStart;
// This runs only when the text holds a forbidden character, such as after a paste, because
// KeyPress already blocks typed ones. It saves the caret, rebuilds the text without those
// characters and assigns it back. That assignment raises TextChanged again, so change goes up a
// second time, but the second pass finds nothing to strip and ends there. The caret is clamped to
// the shorter text: in "a.b" with the caret at 3, the text becomes "ab" and the caret moves to 2.
// The tooltip shown then depends on whether any text is left.
int selectionLength=textBox.SelectionLength;string newText=new string(textBox.Text.Where((Func<char,bool>)((char c) => !forbiddenChars.Contains(c))).ToArray());textBox.Text=newText;textBox.SelectionStart=((selectionStart>newText.Length)?newText.Length:selectionStart);textBox.SelectionLength=selectionLength;if(textBox.Text==string.Empty){ShowErrorToolTip("自定义名称不能为空 ",textBox);}else{ShowErrorToolTip("已移除粘贴内容中的禁止字符 '.'、'['、']'、'?'、'$'",textBox);}}}public string Getcustname(){if(textBox_newname.Text==""){return customname;}return textBox_newname.Text;}
// 辅助方法：检查禁止字符
private bool ContainsForbiddenCharacters(string input){if(string.IsNullOrEmpty(input)){return false;}char[] array=forbiddenChars;foreach(char value in array){if(input.Contains(value)){return true;}}return false;}private void ShowErrorToolTip(string message,Control control){ToolTip toolTip=new ToolTip{ToolTipIcon=ToolTipIcon.Error,ToolTipTitle="输入错误"};toolTip.Show(message,control,0,-50,1500);}private void textBox_newname_KeyPress(object sender,KeyPressEventArgs e){if(Array.IndexOf(forbiddenChars,e.KeyChar)>=0){e.Handled=true;ShowErrorToolTip("不允许输入字符 '.'、'['、']'、'?'、'$'",sender as Control);}}protected override void Dispose(bool disposing){if(disposing&&components!=null){components.Dispose();}base.Dispose(disposing);}private void InitializeComponent(){System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(global::PrideTro.SingleBC));panel1=new System.Windows.Forms.Panel();textBox_newname=new System.Windows.Forms.TextBox();label5=new System.Windows.Forms.Label();cb_dynamic_detection_pulse_time=new System.Windows.Forms.ComboBox();checkBox_safety_element=new System.Windows.Forms.CheckBox();label_dynamic_detection_pulse_time=new System.Windows.Forms.Label();label_unit=new System.Windows.Forms.Label();numericUpDown_dynamic_detection_pulse_time=new System.Windows.Forms.NumericUpDown();checkBox_dynamic_detection=new System.Windows.Forms.CheckBox();checkBox_static_detection=new System.Windows.Forms.CheckBox();button_cancel=new System.Windows.Forms.Button();button_ok=new System.Windows.Forms.Button();panel1.SuspendLayout();((System.ComponentModel.ISupportInitialize)(numericUpDown_dynamic_detection_pulse_time)).BeginInit();SuspendLayout();
// 
// panel1
// 
resources.ApplyResources(panel1,"panel1");panel1.Controls.Add(textBox_newname);panel1.Controls.Add(label5);panel1.Controls.Add(cb_dynamic_detection_pulse_time);panel1.Controls.Add(checkBox_safety_element);panel1.Controls.Add(label_dynamic_detection_pulse_time);panel1.Controls.Add(label_unit);panel1.Controls.Add(numericUpDown_dynamic_detection_pulse_time);panel1.Controls.Add(checkBox_dynamic_detection);panel1.Controls.Add(checkBox_static_detection);panel1.Controls.Add(button_cancel);panel1.Controls.Add(button_ok);panel1.Name="panel1";
// 
// textBox_newname
// 
resources.ApplyResources(textBox_newname,"textBox_newname");textBox_newname.Name="textBox_newname";textBox_newname.TextChanged+=new System.EventHandler(textBox_newname_TextChanged);textBox_newname.KeyPress+=new System.Windows.Forms.KeyPressEventHandler(textBox_newname_KeyPress);
// 
// label5
// 
resources.ApplyResources(label5,"label5");label5.Name="label5";
// 
// cb_dynamic_detection_pulse_time
// 
resources.ApplyResources(cb_dynamic_detection_pulse_time,"cb_dynamic_detection_pulse_time");cb_dynamic_detection_pulse_time.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;cb_dynamic_detection_pulse_time.FormattingEnabled=true;cb_dynamic_detection_pulse_time.Items.AddRange(new object[]{resources.GetString("cb_dynamic_detection_pulse_time.Items"),resources.GetString("cb_dynamic_detection_pulse_time.Items1"),resources.GetString("cb_dynamic_detection_pulse_time.Items2"),resources.GetString("cb_dynamic_detection_pulse_time.Items3")});cb_dynamic_detection_pulse_time.Name="cb_dynamic_detection_pulse_time";cb_dynamic_detection_pulse_time.SelectedIndexChanged+=new System.EventHandler(cb_dynamic_detection_pulse_time_SelectedIndexChanged);
// 
// checkBox_safety_element
// 
resources.ApplyResources(checkBox_safety_element,"checkBox_safety_element");checkBox_safety_element.Checked=true;checkBox_safety_element.CheckState=System.Windows.Forms.CheckState.Checked;checkBox_safety_element.Name="checkBox_safety_element";checkBox_safety_element.UseVisualStyleBackColor=true;checkBox_safety_element.CheckedChanged+=new System.EventHandler(checkBox_safety_element_CheckedChanged);
// 
// label_dynamic_detection_pulse_time
// 
resources.ApplyResources(label_dynamic_detection_pulse_time,"label_dynamic_detection_pulse_time");label_dynamic_detection_pulse_time.Name="label_dynamic_detection_pulse_time";
// 
// label_unit
// 
resources.ApplyResources(label_unit,"label_unit");label_unit.Name="label_unit";
// 
// numericUpDown_dynamic_detection_pulse_time
// 
resources.ApplyResources(numericUpDown_dynamic_detection_pulse_time,"numericUpDown_dynamic_detection_pulse_time");numericUpDown_dynamic_detection_pulse_time.Maximum=new decimal(new int[]{600,0,0,0});numericUpDown_dynamic_detection_pulse_time.Name="numericUpDown_dynamic_detection_pulse_time";
// 
// checkBox_dynamic_detection
// 
resources.ApplyResources(checkBox_dynamic_detection,"checkBox_dynamic_detection");checkBox_dynamic_detection.Checked=true;checkBox_dynamic_detection.CheckState=System.Windows.Forms.CheckState.Checked;checkBox_dynamic_detection.Name="checkBox_dynamic_detection";checkBox_dynamic_detection.UseVisualStyleBackColor=true;checkBox_dynamic_detection.CheckedChanged+=new System.EventHandler(checkBox_dynamic_detection_CheckedChanged);
// 
// checkBox_static_detection
// 
resources.ApplyResources(checkBox_static_detection,"checkBox_static_detection");checkBox_static_detection.Checked=true;checkBox_static_detection.CheckState=System.Windows.Forms.CheckState.Checked;checkBox_static_detection.Name="checkBox_static_detection";checkBox_static_detection.UseVisualStyleBackColor=true;checkBox_static_detection.CheckedChanged+=new System.EventHandler(checkBox_static_detection_CheckedChanged);
// 
// button_cancel
// 
resources.ApplyResources(button_cancel,"button_cancel");button_cancel.DialogResult=System.Windows.Forms.DialogResult.Cancel;button_cancel.Name="button_cancel";button_cancel.UseVisualStyleBackColor=true;
// 
// button_ok
// 
resources.ApplyResources(button_ok,"button_ok");button_ok.DialogResult=System.Windows.Forms.DialogResult.OK;button_ok.Name="button_ok";button_ok.UseVisualStyleBackColor=true;
// 
// SingleBC
// 
resources.ApplyResources(this,"$this");AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;Controls.Add(panel1);Name="SingleBC";ShowIcon=false;FormClosing+=new System.Windows.Forms.FormClosingEventHandler(singleBC_Closing);Load+=new System.EventHandler(SingleBC_Load);panel1.ResumeLayout(false);panel1.PerformLayout();((System.ComponentModel.ISupportInitialize)(numericUpDown_dynamic_detection_pulse_time)).EndInit();ResumeLayout(false);}}}
