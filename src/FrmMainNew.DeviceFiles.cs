using CardPlatClient.Data;
using CardPlatClient.Helper;
using CardPlatClient.Model;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Security.AccessControl;
using System.Text;
using System.Threading;
using System.Web.Script.Serialization;
using System.Windows.Forms;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Security.Principal;

namespace CardPlatClient
{
	public partial class FrmMainNew : Form
	{
        private DeviceType isExsitProcess(out int mHandle, out string filePath)
		{
			DeviceType deviceType = DeviceType.None;
			mHandle = 0;
			filePath = "";
			Process[] processesByName;
			Process process;
			DeviceType result;
			try
			{
				// Process names are checked in this fixed order, and the first match wins even if
				// several device programs are running. mHandle is 0 when the process has no main
				// window.
				processesByName = Process.GetProcessesByName("DingMoKa_Server");
				if (processesByName != null && processesByName.Length != 0)
				{
					process = processesByName[0];
					deviceType = DeviceType.DingMoka;
					mHandle = (int)process.MainWindowHandle;
					// MainModule can throw for a process this one cannot inspect. The catch then
					// still returns the type already set, with filePath left empty.
					filePath = process.MainModule.FileName;
					result = deviceType;
				}
				else
				{
					processesByName = Process.GetProcessesByName("Coolkafx");
					if (processesByName != null && processesByName.Length != 0)
					{
						process = processesByName[0];
						deviceType = DeviceType.Coolka;
						mHandle = (int)process.MainWindowHandle;
						filePath = process.MainModule.FileName;
						result = deviceType;
					}
					else
					{
						processesByName = Process.GetProcessesByName("xishuashua-server");
						if (processesByName != null && processesByName.Length != 0)
						{
							process = processesByName[0];
							deviceType = DeviceType.Xishuashua;
							mHandle = (int)process.MainWindowHandle;
							filePath = process.MainModule.FileName;
							result = deviceType;
						}
						else
						{
							processesByName = Process.GetProcessesByName("CK ShortMessage Server");
							if (processesByName != null && processesByName.Length != 0)
							{
								process = processesByName[0];
								deviceType = DeviceType.NewCoolka;
								mHandle = (int)process.MainWindowHandle;
								filePath = process.MainModule.FileName;
								result = deviceType;
							}
							else
							{
								result = deviceType;
							}
						}
					}
				}
			}
			catch
			{
				result = deviceType;
			}
			return result;
		}

		/// <summary>   
		/// 设置文件夹ACL  
		/// </summary>   
		/// <param name="FolderPath">文件夹路径</param>   
		/// <param name="UserName">用户名</param>   
		/// <param name="Rights">权限</param>   
		/// <param name="AllowOrDeny">允许否认</param>   
		private bool SetFolderACL(string FolderPath, string UserName, FileSystemRights Rights, AccessControlType AllowOrDeny)
		{
			bool result = false;
			try
			{
				// The rule is inherited by both subfolders and files.
				InheritanceFlags inherits = InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit;
				result = this.SetFolderACL(FolderPath, UserName, Rights, AllowOrDeny, inherits, PropagationFlags.None, AccessControlModification.Add);
			}
			catch (Exception)
			{
			}
			return result;
		}

		/// <summary>   
		/// 设置文件夹ACL  
		/// </summary>   
		/// <param name="FolderPath">文件夹路径</param>   
		/// <param name="UserName">用户名</param>   
		/// <param name="Rights">权限</param>   
		/// <param name="AllowOrDeny">允许否认</param>   
		/// <param name="Inherits">集成方式</param>   
		/// <param name="PropagateToChildren">是否向子对象传播</param>   
		/// <param name="AddResetOrRemove">操作方式[添加,替换,删除]</param>   
		private bool SetFolderACL(string FolderPath, string UserName, FileSystemRights Rights, AccessControlType AllowOrDeny, InheritanceFlags Inherits, PropagationFlags PropagateToChildren, AccessControlModification AddResetOrRemove)
		{
			bool result = false;
			try
			{
				DirectoryInfo directoryInfo = new DirectoryInfo(FolderPath);
				DirectorySecurity accessControl = directoryInfo.GetAccessControl(AccessControlSections.All);
				FileSystemAccessRule rule = new FileSystemAccessRule(UserName, Rights, Inherits, PropagateToChildren, AllowOrDeny);
				// Add merges the rule into the existing ACL. result reports whether the change was
				// accepted, and any exception gives false.
				accessControl.ModifyAccessRule(AddResetOrRemove, rule, out result);
				directoryInfo.SetAccessControl(accessControl);
			}
			catch (Exception)
			{
			}
			return result;
		}

		private void PhoneFileMethod()
		{
			try
			{
                TaskLib taskLib = new TaskLib();
                updateTime = DateTime.Now;

                while (true)
				{
					try
					{
						if (IsStop)
						{
							return;
						}

						string phones = readLocalFile(Environment.CurrentDirectory + "\\etc/" + "p.con");
						if (!string.IsNullOrEmpty(phones))
						{
							// Multiline lets $ match at each line end. Only a run of 8 to 12
							// digits that ends a line, before an optional \r, is taken.
							Regex regex = new Regex(@"(\d{8,12})\r?$", RegexOptions.Multiline);
							MatchCollection matches = regex.Matches(phones);
							if (matches != null && matches.Count != 0)
							{
								WriteLog("正在解析手机号,共解析到号码:" + matches.Count + "个。");

								List<string> newPhones = new List<string>();
								List<ListViewItem> newItems = new List<ListViewItem>();
								for (int i = 0; i < matches.Count; i++)
								{
									string phone = matches[i].Groups[1].Value;
									// itemList is filled inside this loop, so a number repeated in
									// the same file, or one seen on an earlier pass, is added only
									// once.
									if (!this.itemList.ContainsKey(phone))
									{
										ListViewItem listViewItem = new ListViewItem(new string[]
										{
											(this.phontLsv.ItemCount + newItems.Count + 1).ToString(),
											"",
											phone,
											"0",
											"",
											DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"),
											""
										});
										// Row is the zero-based index the item will have once the
										// batch is appended.
										int row = this.phontLsv.ItemCount + newItems.Count;
										newItems.Add(listViewItem);
										newPhones.Add(phone);
										this.itemList.Add(phone, new ComModel
										{
											LsvItem = listViewItem,
											Num = 0,
											Row = row
										});
									}
								}
								this.phontLsv.AddRowCollection(newItems);
								newItems.Clear();
								if (newPhones.Count > 0)
								{
									int batchCount;
									// Batches are ceil(count / 200) but never more than pool.max.
									// For 401 numbers that gives 3 batches; each non-final batch
									// takes 401 / 3 = 133 and the final one takes the remaining
									// 135.
									if (newPhones.Count % 200 != 0)
									{
										batchCount = newPhones.Count / 200 + 1;
									}
									else
									{
										batchCount = newPhones.Count / 200;
									}
									if (batchCount > this.pool.max)
									{
										batchCount = this.pool.max;
									}
									int batchSize = newPhones.Count / batchCount;
									for (int j = 0; j <= batchCount - 1; j++)
									{
										if (newPhones.Count == 0)
										{
											break;
										}
										List<string> batch = new List<string>();
										if (j != batchCount - 1)
										{
											for (int k = 0; k < batchSize; k++)
											{
												if (newPhones.Count == 0)
												{
													break;
												}
												batch.Add(newPhones[0]);
												newPhones.RemoveAt(0);
											}
										}
										else
										{
											// The last batch takes everything left, so integer
											// division never drops numbers.
											batch = newPhones;
										}
										if (batch.Count == 0)
										{
											break;
										}
										this.pool.AddTaskItem(this.uploadPhones, batch.ToArray());
									}
								}
							}
						}
						
						DateTime now = DateTime.Now;
						TimeSpan timeSpan = now - updateTime;
						if (timeSpan.TotalSeconds > 60)
						{
							// The timer resets before the call, so a failed refresh waits another
							// full minute.
							updateTime = now;
							ActionResult actionResult = taskLib.FreshPhoneTime(Cache.PassageWayId);
							if (actionResult.IsOK)
							{
								WriteLog("更新上次拉码时间时间成功。");
							}
						}
					}
					catch
					{
					}
					finally
					{
						// Runs after every pass, including failed ones, so the file is polled at
						// most once per Delay(5).
						this.Delay(5);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.WriteLog("---拉取手机号线程关闭---");
			}
		}

		public static Encoding GetEncoding(FileStream fs)
		{
			Encoding result = Encoding.Default;
			BinaryReader binaryReader = new BinaryReader(fs, Encoding.Default);
			// Files longer than int.MaxValue bytes fail the parse and leave count at 0, so nothing
			// is read.
			int.TryParse(fs.Length.ToString(), out int count);
			byte[] bytes = binaryReader.ReadBytes(count);
			bool isUtf8;
			// An empty file counts as UTF-8 because IsUTF8Bytes returns true for no bytes. A
			// non-UTF-8 file shorter than three bytes makes the indexing below throw.
			if (!FrmMainNew.IsUTF8Bytes(bytes))
			{
				isUtf8 = (bytes[0] == 239 && bytes[1] == 187 && bytes[2] == 191);
			}
			else
			{
				isUtf8 = true;
			}
			if (isUtf8)
			{
				result = Encoding.UTF8;
			}
			else
			{
				if (bytes[0] == 254 && bytes[1] == 255 && bytes[2] == 0)
				{
					result = Encoding.BigEndianUnicode;
				}
				else
				{
					if (bytes[0] == byte.MaxValue && bytes[1] == 254 && bytes[2] == 65)
					{
						result = Encoding.Unicode;
					}
				}
			}
			binaryReader.Close();
			return result;
		}

		/// <summary>  
		/// 返回是否是非ANSI编码  
		/// </summary>  
		private static bool IsUTF8Bytes(byte[] data)
		{
			int charByteCount = 1;
			for (int i = 0; i < data.Length; i++)
			{
				byte b = data[i];
				if (charByteCount == 1)
				{
					if (b >= 128)
					{
						// Counts the leading 1 bits of a lead byte. For 0xE4 (11100100), charByteCount
						// goes to 3, so two continuation bytes must follow. Each continuation byte then
						// lowers charByteCount back towards 1.
						while ((((b = (byte)(b << 1)) & 128) == 128))
						{
							charByteCount++;
						}
						// A byte of the form 10xxxxxx where a lead byte is expected leaves charByteCount
						// at 1 and is rejected. Pure ASCII never enters here and passes.
						if (!(charByteCount != 1 && charByteCount <= 6))
						{
							return false;
						}
					}
				}
				else
				{
					if ((b & 192) != 128)
					{
						return false;
					}
					charByteCount--;
				}
			}
			// Input that ends partway through a multi-byte sequence throws instead of returning
			// false, and the throw reaches GetEncoding's caller.
			if (charByteCount > 1)
			{
				throw new Exception("非预期的byte格式");
			}
			return true;
		}

		/// <summary>  
		/// 将字符串写入文本文件  
		/// </summary>  
		/// <param name="filepath">路径</param>  
		/// <param name="context">内容</param>  
		private void writeLocalFile(string filepath, string context)
		{
			while (true)
			{
				try
				{
					// Retries until the file opens, so the caller blocks for as long as the device
					// holds the file.
					using (FileStream fileStream = new FileStream(filepath, FileMode.OpenOrCreate, FileAccess.ReadWrite))
					{
						fileStream.Seek(0L, SeekOrigin.Begin);
						// Truncating after the seek keeps a shorter write from leaving the tail of
						// older content.
						fileStream.SetLength(0L);
						StreamWriter streamWriter = new StreamWriter(fileStream);
						streamWriter.Write(context);
						streamWriter.Flush();
					}
					return;
				}
				catch
				{
				}
			}
		}

		/// <summary>
		/// 读取设备文件的内容并清空该文件，文件不存在时返回空字符串
		/// </summary>
		private string readLocalFile(string filepath)
		{
			if (!File.Exists(filepath))
			{
				return "";
			}
			Encoding encoding;
			// GetEncoding closes the stream it reads, so the file is opened again for reading.
			using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
			{
				encoding = FrmMainNew.GetEncoding(fileStream);
			}
			using (FileStream fileStream = new FileStream(filepath, FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
			{
				string text = new StreamReader(fileStream, encoding).ReadToEnd();
				fileStream.SetLength(0L);
				return text;
			}
		}

		private void Delay(int seconds)
		{
			Thread.Sleep(seconds * 1000);
		}

		/// <summary>
		/// 查询号码的省份、地区和运营商，返回上传用的号码信息；查不到时只返回号码
		/// </summary>
		private string getPhoneInfo(TaskLib taskLib, string script, string phone, out string info)
		{
			info = "";
			ActionResult result = taskLib.SelPhoneInfoByBaidu(phone);
			if (!result.IsOK)
			{
				result = taskLib.SelPhoneInfoByTaobao(phone);
			}
			if (!result.IsOK)
			{
				return phone;
			}
			string province = result.ExtraInfo.ToString();
			string area = result.ExtraInfo2.ToString();
			string operators = result.ExtraInfo3.ToString();
			int operatorIndex;
			int.TryParse(operators, out operatorIndex);
			info = province + area + new string[] { "", "移动", "联通", "电信" }[operatorIndex];
			return phone + "," + province + "," + area + "," + operators;
		}

		private void uploadPhone(object obj)
		{
			try
			{
				string phone = obj.ToString();
				TaskLib taskLib = new TaskLib();
				string info = "";
				string phoneInfo = this.getPhoneInfo(taskLib, "phone/addNew", phone, out info);
				if (!string.IsNullOrEmpty(info))
				{
					if (this.itemList.ContainsKey(phone))
					{
						this.phontLsv.UpdateListViewItem(6, info, this.itemList[phone].LsvItem);
					}
				}
                string script = "1.addNew";
                ActionResult actionResult = taskLib.AddPhone(script, Cache.PassageWayId, this.areaCode, phoneInfo);
                this.WriteLog("上传手机号成功:" + phone + ",返回消息:" + actionResult.Message);
			}
			catch (Exception)
			{
				
			}
		}

		private void uploadPhones(object obj)
		{
			try
			{
				string[] phones = obj as string[];
				TaskLib taskLib = new TaskLib();
				StringBuilder stringBuilder = new StringBuilder();
				int pendingCount = 0;
				for (int i = 0; i < phones.Length; i++)
				{
					string info = string.Empty;
					// A failed lookup leaves the bare number, so the rest of the batch is still
					// uploaded.
					string phoneInfo = phones[i];
					try
					{
						phoneInfo = this.getPhoneInfo(taskLib, "phone/addNew", phones[i], out info);
						if (!string.IsNullOrEmpty(info))
						{
							if (this.itemList.ContainsKey(phones[i]))
							{
								this.phontLsv.UpdateListViewItem(6, info, this.itemList[phones[i]].LsvItem);
							}
						}
					}
					catch (Exception)
					{
					}
					// Numbers are joined with '-'. A request is sent every 200 numbers and once
					// more at the last element; an empty array sends nothing.
					stringBuilder.Append(phoneInfo + "-");
					pendingCount++;
					if (i == phones.Length - 1)
					{
                        string script = "1.addNew";
                        // Trim removes the trailing separator, and also any '-' at the ends of the
                        // first or last phoneInfo.
                        ActionResult actionResult = taskLib.AddPhone(script, Cache.PassageWayId, this.areaCode, stringBuilder.ToString().Trim('-'));
						this.WriteLog("上传手机号成功:" + actionResult.Message);
						stringBuilder.Remove(0, stringBuilder.Length);
					}
					else
					{
						if (pendingCount % 200 == 0)
						{
                            string script = "1.addNew";
                            ActionResult actionResult = taskLib.AddPhone(script, Cache.PassageWayId, this.areaCode, stringBuilder.ToString().Trim('-'));
							this.WriteLog("上传手机号成功:" + actionResult.Message);
							stringBuilder.Remove(0, stringBuilder.Length);
							pendingCount = 0;
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void receiveSmsFileMethod()
		{
			try
			{
				while (true)
				{
					try
					{
						if (this.IsStop)
						{
							break;
						}
						// This path uses the working directory, while sendSmsFileMethod writes
						// under Application.StartupPath. They name the same file only when the two
						// folders match.
						string content = readLocalFile(Environment.CurrentDirectory + "\\etc/" + "s.con");
						if (string.IsNullOrEmpty(content))
						{
							this.WriteLog("短信文件无短信。");
						}
						else
						{
							string[] lines = content.Split(new string[]
							{
								"\r\n"
							}, StringSplitOptions.RemoveEmptyEntries);
							if (lines == null || lines.Length == 0)
							{
								this.WriteLog("解析短信文件失败。");
							}
							else
							{
								this.WriteLog("正在解析短信,共解析到短信:" + lines.Length + "条。");
								for (int i = 0; i < lines.Length; i++)
								{
									try
									{
										// Content starts five characters after the index of "^S^",
										// so the two characters after the marker are skipped. A
										// line without the marker makes the next Substring throw
										// and is skipped.
										string smsContent = lines[i].Substring(lines[i].IndexOf("^S^") + 5);
										string phoneAndSender = lines[i].Substring(0, lines[i].IndexOf("^S^"));
										if (!string.IsNullOrEmpty(phoneAndSender) && !string.IsNullOrEmpty(smsContent))
										{
											string[] fields = phoneAndSender.Split(',');
											// Only messages for numbers already listed are
											// forwarded. The upload text is
											// "field1||content||time||phone".
											if (fields.Length >= 2 && this.itemList.ContainsKey(fields[0]))
											{
												string item = fields[1] + "||" + smsContent + "||" + DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "||" + fields[0];
												this.pool.AddTaskItem(this.upload_ApiRecMsg, new string[]
												{
													fields[0],
													item
												});
											}
										}
									}
									catch
									{
									}
								}
							}
						}
					}
					catch
					{
					}
					finally
					{
						this.Delay(5);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.WriteLog("---收取短信线程关闭---");
			}
		}

		private void upload_ApiRecMsg(object obj)
		{
			try
			{
				string[] phoneAndItem = (string[])obj;
				TaskLib taskLib = new TaskLib();
				ActionResult actionResult = taskLib.UploadSmsContent(phoneAndItem[1]);
				this.WriteLog("成功上传接收短信:" + phoneAndItem[1] + ",返回消息:" + actionResult.Message);
				if (this.itemList.ContainsKey(phoneAndItem[0]))
				{
					lock (this.itemList[phoneAndItem[0]])
					{
						this.itemList[phoneAndItem[0]].Num++;
						this.phontLsv.UpdateListViewItem(3, this.itemList[phoneAndItem[0]].Num.ToString(), this.itemList[phoneAndItem[0]].LsvItem);
					}
				}
			}
			catch (Exception)
			{
			}
		}

		private void sendSmsFileMethod()
		{
			try
			{
				TaskLib taskLib = new TaskLib();
				while (true)
				{
					try
					{
						if (this.IsStop)
						{
							break;
						}
						
						ActionResult actionResult = taskLib.ScanTask(Cache.PassageWayId);
						if (actionResult.IsOK)
						{
							List<SendTaskModel> tasks = (List<SendTaskModel>)actionResult.ExtraInfo;
							if (tasks == null || tasks.Count == 0)
							{
								// continue still runs the finally block, so empty polls also wait
								// Delay(1).
								continue;
							}
							// Tasks already marked "成功" are never rewritten to the device file.
							List<SendTaskModel> unsentTasks = tasks.Where(l => l.ResultState != "成功").ToList();
							if (unsentTasks == null || unsentTasks.Count == 0)
							{
								continue;
							}
							StringBuilder stringBuilder = new StringBuilder();
							int count = 0;
							for (int i = 0; i < unsentTasks.Count; i++)
							{
								// Only tasks with a ProjectType other than "0" and a SendPort are
								// written, as "Id,Phone,SendPort|||SendContext" lines.
								if (unsentTasks[i].ProjectType != "0" && !string.IsNullOrEmpty(unsentTasks[i].SendPort))
								{
									stringBuilder.Append(unsentTasks[i].Id + "," + unsentTasks[i].Phone + "," + unsentTasks[i].SendPort + "|||" + unsentTasks[i].SendContext + "\r\n");
									count++;
								}
							}
							this.WriteLog("共有短信:" + count + "发送。");
							// Strips the final CRLF. '\n' goes first because it is the last
							// character.
							string content = stringBuilder.ToString().Trim('\n').Trim('\r');
							if (string.IsNullOrEmpty(content))
							{
								continue;
							}
							this.writeLocalFile(Application.StartupPath + "\\etc/s.con", content);
							this.WriteLog("发送短信到文件!");
							this.Delay(1);
							// Each written task is reported as sent once the file is written; no
							// reply from the device is read here. The filter must match the one
							// used when writing.
							for (int j = 0; j < unsentTasks.Count; j++)
							{
								if (unsentTasks[j].ProjectType != "0" && !string.IsNullOrEmpty(unsentTasks[j].SendPort))
								{
									this.pool.AddTaskItem(this.upload_ApiSubmitSendState, new string[]
									{
										unsentTasks[j].Id,
										unsentTasks[j].SendPort
									});
								}
							}
							stringBuilder.Remove(0, stringBuilder.Length);
						}
					}
					catch
					{
					}
					finally
					{
						this.Delay(1);
					}
				}
			}
			catch (Exception)
			{
			}
			finally
			{
				this.WriteLog("---发送短信线程关闭---");
			}
		}

		private void upload_ApiSubmitSendState(object obj)
		{
			try
			{
				string[] idAndPort = obj as string[];
				TaskLib taskLib = new TaskLib();
                taskLib.UpdateSendSmsState(idAndPort[0], idAndPort[1], "成功");                
			}
			catch
			{
			}
		}
	}
}
