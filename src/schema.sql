-- The tables behind DbEntities2
CREATE TABLE IF NOT EXISTS admin (aid INTEGER PRIMARY KEY, aname TEXT, acity TEXT, aemail TEXT, apassword TEXT);
CREATE TABLE IF NOT EXISTS answer (aid INTEGER PRIMARY KEY, qid INT, answer TEXT, ansdate DATETIME, uid INT NOT NULL);
CREATE TABLE IF NOT EXISTS "like" (likeid INTEGER PRIMARY KEY, qid INT, uid INT, question TEXT);
CREATE TABLE IF NOT EXISTS question (qid INTEGER PRIMARY KEY, title TEXT, userquestion TEXT, uid INT, date DATETIME, "like" INT);
CREATE TABLE IF NOT EXISTS user (uid INTEGER PRIMARY KEY, name TEXT, city TEXT, email TEXT, password TEXT, role TEXT, confirm TEXT);
