// Stand-in server: the in-memory store, seeded from seed.json (areas, system parameters, rating
// items, version, refund ratios, merchants with rooms, an agent); users, tokens and everything the
// app sends are kept here while the server runs.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DalvaTo.XamarinForm.Model;
using Newtonsoft.Json;
using static DalvaTo.XamarinForm.Model.EnumDefine;

namespace DalvaTo.Server
{
    public class User
    {
        public int Id { get; set; }
        public string Phone { get; set; }
        public string Password { get; set; }
        public CustomerPersonalInfoResponseModel Profile { get; set; }
        public string BaiduUserId { get; set; }
        public string BaiduChannelId { get; set; }
        public int BaiduPushClientType { get; set; }
        public decimal? Longitude { get; set; }
        public decimal? Latitude { get; set; }
        public decimal Balance { get; set; }
        public string AmountAccount { get; set; }
        public string RealName { get; set; }
        public CustomerRecommendStatus RecommendStatus { get; set; }
        public bool AcceptRecommend { get; set; }
        public decimal RecommendPrice { get; set; }
    }

    public class Merchant
    {
        public BusinessInfoListResponseModel Info { get; set; }
        public List<BusinessRoomResponseModel> Rooms { get; set; } = new List<BusinessRoomResponseModel>();
        public int AgentId { get; set; }
        public decimal AgentRatio { get; set; }
    }

    /// <summary>Refund deduction ratio for a cancellation made less than Hours before the dating time.</summary>
    public class RefundRatio
    {
        public double Hours { get; set; }
        public decimal Ratio { get; set; }
    }

    public class StoredFile
    {
        public int Id { get; set; }
        public int OwnerId { get; set; }
        public string Name { get; set; }
        public string ContentType { get; set; }
        public byte[] Bytes { get; set; }
    }

    public partial class Store
    {
        // Seeded from the data file.
        public List<SysAreaModel> Areas { get; set; } = new List<SysAreaModel>();
        public List<SysParaViewModel> SysParas { get; set; } = new List<SysParaViewModel>();
        public List<RatingResponseModel> RatingItems { get; set; } = new List<RatingResponseModel>();
        public VersionUpdataModel Version { get; set; }
        public List<RefundRatio> RefundRatios { get; set; } = new List<RefundRatio>();
        public List<Merchant> Merchants { get; set; } = new List<Merchant>();
        public List<BusinessAgentInfoModel> Agents { get; set; } = new List<BusinessAgentInfoModel>();

        // Kept while running.
        public List<User> Users { get; } = new List<User>();
        public Dictionary<string, User> Tokens { get; } = new Dictionary<string, User>();
        public Dictionary<string, string> SmsCodes { get; } = new Dictionary<string, string>();
        public List<IdeaInfoModel> Ideas { get; } = new List<IdeaInfoModel>();
        public List<string> Logs { get; } = new List<string>();
        public List<StoredFile> Files { get; } = new List<StoredFile>();
        private int _nextId = 1;

        public static Store Load(string path)
        {
            return JsonConvert.DeserializeObject<Store>(File.ReadAllText(path));
        }

        public int NextId()
        {
            lock (this) return _nextId++;
        }

        public User UserByToken(string token)
        {
            lock (this) return !string.IsNullOrEmpty(token) && Tokens.TryGetValue(token, out var u) ? u : null;
        }

        public User UserById(int id)
        {
            lock (this) return Users.FirstOrDefault(u => u.Id == id);
        }

        public User UserByPhone(string phone)
        {
            lock (this) return Users.FirstOrDefault(u => u.Phone == phone);
        }

        public string NewToken(User user)
        {
            var token = Guid.NewGuid().ToString("N");
            lock (this) Tokens[token] = user;
            return token;
        }

        public void AddLog(string text)
        {
            lock (this) Logs.Add(text);
        }

        public StoredFile GetFile(int id)
        {
            lock (this) return Files.FirstOrDefault(f => f.Id == id);
        }

        public SysParaViewModel Para(SysParaType type)
        {
            return SysParas.FirstOrDefault(p => p.ParaType == type);
        }

        public decimal ParaDecimal(SysParaType type, decimal fallback)
        {
            var p = Para(type);
            return p != null && decimal.TryParse(p.ParaValue, out var d) ? d : fallback;
        }
    }
}
