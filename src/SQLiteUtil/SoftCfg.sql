-- 配置数据库 db\SoftCfg.db 的建表脚本，随软件发布（db\SoftCfg.sql）。
-- 软件启动时（Form1_Shown，SQLite 模式）由 SQLiteHelper.ExcuteDbScript 执行：只补建缺少的表和内置管理员账号，已有数据不变。
-- 由程序自己创建的不在此处：记录库 RecDat.db 的 record 表、本库的 DbVerInfo 表、userMsg 的 RdPdfWayInput 等权限扩展字段。

-- 操作员：工号、姓名、密码（明文）、邮箱，权限字段 Y/N
CREATE TABLE IF NOT EXISTS userMsg (userNo varchar(50), userName varchar(50), userPsw varchar(50), userEmail varchar(100),
    manInputPermission varchar(20), scanInputPermission varchar(20), bxrManagePermission varchar(20), recDelPermission varchar(20));
-- 票据分类：名称、维护人
CREATE TABLE IF NOT EXISTS pjfl (pjmc varchar(80), whr varchar(50));
-- 报销部门
CREATE TABLE IF NOT EXISTS bxbmMsg (bxbm varchar(50));
-- 报销人员：姓名简拼、姓名、工号、职位、部门
CREATE TABLE IF NOT EXISTS bxr_msg (bxrmjp varchar(50), bxrm varchar(80), bxrgh varchar(50), bxrzw varchar(50), bxrbm varchar(50));
-- 公司信息（购方）：公司名称、税号
CREATE TABLE IF NOT EXISTS CompanyMsg (gsmc varchar(300), gssh varchar(50));

-- 内置管理员账号：工号 001，密码 123456（登录后在账号页修改）
INSERT INTO userMsg (userNo, userName, userPsw, manInputPermission, scanInputPermission, bxrManagePermission, recDelPermission)
    SELECT '001', 'admin', '123456', 'Y', 'Y', 'Y', 'Y' WHERE NOT EXISTS (SELECT 1 FROM userMsg WHERE userNo = '001');
